/*
 * Loads per-instance transforms and particle spheres from text files and writes them into scene
 * nodes only when the file differs from what the node already holds. Both readers go through
 * OpenText, which accepts plain text, gzip, or a zip holding a .csv file. They keep only lines of
 * exactly twelve numbers separated by commas or spaces, parsed with the invariant culture. Any
 * read or parse failure is shown in a message box and treated as a file with no rows. The ref
 * changed flag is only ever set to true, so one flag can be passed through several updates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using ManagedOctane;

namespace OctaneUI
{
    public static class MeshUtilities
    {
        public static ApiNode UpdateScatterMap(string filePath, ApiNode scatterNode, ApiNodeGraph graph, ref bool changed)
        {
            if (File.Exists(filePath))
            {
                // differs becomes true at the first row that doesn't match the node's matrix at
                // the same index; after that, rows are only collected. A count mismatch is checked
                // after the loop.
                var differs = false;
                var matrixList = new List<MatrixF>();
                try
                {
                    using (var reader = OpenText(filePath))
                    {
                        // Without a node there is nothing to compare against, so the first valid
                        // row marks the data as different.
                        var currentMatrices = scatterNode == null ? null : scatterNode.GetMatrixArray(AttributeId.A_TRANSFORMS);
                        var matrixCount = 0;
                        while (!reader.EndOfStream)
                        {
                            var csvLine = reader.ReadLine();
                            var strValues = csvLine.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            if (strValues.Length == 12)
                            {
                                var values = new float[12];
                                for (int i = 0; i < 12; ++i)
                                {
                                    values[i] = float.Parse(strValues[i], CultureInfo.InvariantCulture);
                                }
                                var matrix = new MatrixF(values);
                                matrixList.Add(matrix);
                                if (!differs)
                                {
                                    if (currentMatrices == null || currentMatrices.Length <= matrixCount || currentMatrices[matrixCount] != matrix)
                                    {
                                        differs = true;
                                    }
                                }
                                ++matrixCount;
                            }
                        }
                        // This catches a file that is a shorter prefix of the stored data, for
                        // example 2 matching rows against 3 stored matrices.
                        if (currentMatrices != null && currentMatrices.Length != matrixCount)
                        {
                            differs = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.ToString());
                    // Clearing the list sends a failed read down the same path as an empty file,
                    // which destroys the scatter node.
                    matrixList.Clear();
                }
                
                if (matrixList.Count > 0)
                {
                    if (differs)
                    {
                        // A scatter node is created only when there are rows to store; an
                        // unchanged file returns the existing node untouched.
                        if (scatterNode == null)
                        {
                            scatterNode = ApiNode.Create(NodeType.NT_GEO_SCATTER, graph);
                        }
                        scatterNode.Set(AttributeId.A_TRANSFORMS, matrixList.ToArray());
                        changed = true;
                    }
                    return scatterNode;
                }
            }

            // Reached when the file is missing, has no 12-value rows, or failed to read. The node
            // on the center-offsets pin is destroyed before the scatter node, and null tells the
            // caller the node is gone.
            if (scatterNode != null)
            {
                ApiNode centerOffsetsNode = scatterNode.ConnectedNode(PinId.PIN_CENTER_OFFSETS);
                if (centerOffsetsNode != null)
                {
                    centerOffsetsNode.Destroy();
                }
                scatterNode.Destroy();
                changed = true;
            }
            return null;
        }

        static StreamReader OpenText(string filePath)
        {
            if (filePath.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                // The entry is copied into a memory stream because the archive and its file stream
                // are disposed when this block returns. Only the first entry whose name ends in
                // .csv is read.
                using (var archive = new ZipArchive(File.OpenRead(filePath), ZipArchiveMode.Read))
                {
                    foreach (var entry in archive.Entries)
                    {
                        if (entry.Name.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                        {
                            var text = new MemoryStream();
                            using (var stream = entry.Open())
                            {
                                stream.CopyTo(text);
                            }
                            text.Position = 0;
                            return new StreamReader(text);
                        }
                    }
                }
                // This lands in the callers' catch blocks, which report it and treat the file as
                // empty.
                throw new InvalidOperationException("Unable to find a .csv file in the archive.");
            }
            else if (filePath.EndsWith(".gz", StringComparison.OrdinalIgnoreCase))
            {
                return new StreamReader(new GZipStream(File.OpenRead(filePath), CompressionMode.Decompress));
            }
            return File.OpenText(filePath);
        }

        /// <summary>
        /// Unlike UpdateScatterMap, this needs an existing sphere node and never deletes it. A
        /// missing file makes OpenText throw, which is reported and yields false.
        /// </summary>
        public static bool UpdateParticles(string filePath, ApiNode sphereNode, float particleScale, ref bool changed)
        {
            var differs = false;
            var centers = new List<Float_3>();
            var radii = new List<float>();
            try
            {
                using (var reader = OpenText(filePath))
                {
                    var currentCenters = sphereNode.GetFloat3Array(AttributeId.A_SPHERE_CENTERS);
                    var currentRadii = sphereNode.GetFloatArray(AttributeId.A_SPHERE_RADIUSES);
                    var valueCount = 0;
                    while (!reader.EndOfStream)
                    {
                        var csvLine = reader.ReadLine();
                        var strValues = csvLine.Split(new[] { ',', ' '}, StringSplitOptions.RemoveEmptyEntries);
                        if (strValues.Length == 12)
                        {
                            var values = new float[12];
                            for (int i = 0; i < 12; ++i)
                            {
                                values[i] = float.Parse(strValues[i], CultureInfo.InvariantCulture);
                            }
                            // Each row is read as three groups of four: the center takes the last
                            // value of each group, and the radius is the first value scaled. For
                            // 2,0,0,5,0,2,0,6,0,0,2,7 with particleScale 0.5, the center is (5, 6,
                            // 7) and the radius is 1.
                            var center = new Float_3(values[3], values[7], values[11]);
                            var radius = values[0] * particleScale;
                            centers.Add(center);
                            radii.Add(radius);
                            if (!differs)
                            {
                                // A row differs when the node holds fewer centers, or a different
                                // center or radius at that index.
                                if (currentCenters.Length <= valueCount || !currentCenters[valueCount].Equals(center) || currentRadii[valueCount] != radius)
                                {
                                    differs = true;
                                }
                            }
                            ++valueCount;
                        }
                    }
                    if (currentCenters.Length != valueCount)
                    {
                        differs = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
                centers.Clear();
            }

            if (centers.Count > 0)
            {
                if (differs)
                {
                    sphereNode.Set(AttributeId.A_SPHERE_CENTERS, centers.ToArray());
                    sphereNode.Set(AttributeId.A_SPHERE_RADIUSES, radii.ToArray());
                    changed = true;
                }
                // True means the file supplied at least one sphere, whether or not the node was
                // rewritten.
                return true;
            }
            return false;
        }
    }
}
