using System;
using System.Runtime.InteropServices;

using Octane;
using OctaneAssets;

namespace ManagedOctane
{
    /// <summary>
    /// Provides access to the project-level nodes and functions.
    /// </summary>
    public class ApiProjectManager
    {
        private ApiProjectManager() { }

        /// <summary>
        /// Checks whether there is a valid project in memory.
        /// </summary>
        public static bool IsValid
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return NativeOctaneInterface.apiProjectManagerIsValid(); }
        }
        
        /// <summary>
        /// Provides access to the node graph that holds all of the user-created nodes.
        /// The graph is valid as long as RenderManager is valid (between InitApp() and ShutdownApp()).
        /// The graph is switched when loading a new project, but it remains the same otherwise.
        /// </summary>
        public static unsafe ApiRootNodeGraph RootNodeGraph
        {
            get { return new ApiRootNodeGraph(NativeOctaneInterface.apiProjectManagerRootGraph()); }
        }
        
        /// <summary>
        /// Provides access to the preferences node that holds general application settings
        /// </summary>
        public static unsafe ApiNode ApplicationPreferences
        {
            get { return new ApiNode(NativeOctaneInterface.apiProjectManagerAppPreferences()); }
        }
        
        /// <summary>
        /// Provides access to the project settings node that holds settings specific to the current project.
        /// </summary>
        public static unsafe ApiNode ProjectSettings
        {
            get { return new ApiNode(NativeOctaneInterface.apiProjectManagerProjectSettings()); }
        }
        
        /// <summary>
        /// Provides access to the preview render target node that holds preview rendering settings.
        /// </summary>
        public static unsafe ApiNode PreviewRenderTarget
        {
            get { return new ApiNode(NativeOctaneInterface.apiProjectManagerPreviewRenderTarget()); }
        }
        
        /// <summary>
        /// Provides access to the material ball node.
        /// </summary>
        public static unsafe ApiNode MaterialBall
        {
            get { return new ApiNode(NativeOctaneInterface.apiProjectManagerMaterialBall()); }
        }
        
        /// <summary>
        /// Returns path of the current project-file.
        /// </summary>
        public static unsafe string GetCurrentProject
        {
            get { return Utils.toString(NativeOctaneInterface.apiProjectManagerCurrentProject()); }
        }
        
        /// <summary>
        /// Discards the current project, resets the project-level nodes and unregisters all asset manager paths.
        /// </summary>
        /// <returns>True, if success.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool ResetProject() 
        {
            return NativeOctaneInterface.apiProjectManagerResetProject();
        }
        
        /// <summary>
        /// Loads the given project-file.
        /// </summary>
        /// <param name="projectPath">Path to the file.</param>
        /// <param name="assetMissingCallback">Function that is called if some needed asset cannot be loaded.</param>
        /// <param name="assetMissingData">Data that is sent to the callback.</param>
        /// <param name="convert">Specifies whether to convert the project from an older file format (true) or load it with loose validation (false).</param>
        /// <returns>True, if success.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool LoadProject(string projectPath, AssetMissingCallback assetMissingCallback, Object assetMissingData, [MarshalAs(UnmanagedType.I1)] bool convert)
        {
            return NativeOctaneInterface.apiProjectManagerLoadProject(projectPath, convert, assetMissingCallback, assetMissingData);
        }
        
        /// <summary>
        /// Loads the given project-file, converting it from an older file format if needed.
        /// </summary>
        /// <param name="projectPath">Path to the file.</param>
        /// <param name="assetMissingCallback">Function that is called if some needed asset cannot be loaded.</param>
        /// <param name="assetMissingData">Data that is sent to the callback.</param>
        /// <returns>True, if success.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool LoadProject(string projectPath, AssetMissingCallback assetMissingCallback, Object assetMissingData)
        {
            return LoadProject(projectPath, assetMissingCallback, assetMissingData, true);
        }
        
        /// <summary>
        /// Loads the given project-file.
        /// </summary>
        /// <param name="projectPath">Path to the file.</param>
        /// <returns>True, if success.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool LoadProject(string projectPath)
        {
            return LoadProject(projectPath, null, null, true);
        }
        
        /// <summary>
        /// Specifies whether the current network is loaded from a package.
        /// </summary>
        public static bool LoadedFromPackage
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return NativeOctaneInterface.apiProjectManagerLoadedFromPackage(); }
        }
        
        /// <summary>
        /// Saves the network into the loaded file. This function overwrites the file without any warnings.
        /// </summary>
        /// <returns>True, if success.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool SaveProject()
        {
            return NativeOctaneInterface.apiProjectManagerSaveProject();
        }
    }
}
