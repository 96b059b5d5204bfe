/*
 * Exposes scene geometry counts and device memory figures for a statistics display. Update pulls
 * geometry statistics and per-device memory usage from the engine and assigns them through the
 * private setters, which go through SetProperty. Most of the counts also set a paired Visibility,
 * so rows for empty categories stay collapsed. The memory setters recompute the memory bar
 * percentages from the raw byte fields. Activate runs one Update, and Reset sets every count and
 * memory value back to zero.
 */
namespace OctaneUI
{
    using System.Windows;
    using ManagedOctane;
    using OctaneUIVM;

    class MemoryUsageViewModel : NotificationObject
    {
        public MemoryUsageViewModel()
        {
        }

        #region [====================== KERNEL MEMORY USAGE PROPERTIES ======================]
        private ulong _usedMem;
        public ulong MemoryUsed
        {
            // Raw byte counts are stored, and the getter divides by 1,000,000. For example,
            // 2,500,000,000 bytes reads as 2500, and integer division drops any remainder.
            get { return _usedMem / 1000000; }
            private set
            {
                SetProperty(ref _usedMem, value, () => UpdatePercent(true));
            }
        }

        private ulong _freeMem;
        public ulong MemoryFree
        {
            get { return _freeMem / 1000000; }
            private set
            {
                // Free memory only affects the system share, so the used percentage is not
                // recomputed here.
                SetProperty(ref _freeMem, value, () => UpdatePercent(false));
            }
        }

        private ulong _totalMem;
        public ulong MemoryTotal
        {
            get { return _totalMem / 1000000; }
            private set
            {
                SetProperty(ref _totalMem, value, () => UpdatePercent(true));
            }
        }
        #endregion


        #region [====================== GEOMETRY STATISTICS PROPERTIES ======================]
        private uint _triCount;
        public uint TriangleCount
        {
            get { return _triCount; }
            // Visibility follows the count: any nonzero count shows the row, and zero collapses
            // it.
            private set { SetProperty(ref _triCount, value, () => TriangleVisibility = _triCount > 0 ? Visibility.Visible : Visibility.Collapsed); }
        }

        private uint _emitTriCount;
        public uint EmitTriangleCount
        {
            get { return _emitTriCount; }
            private set { SetProperty(ref _emitTriCount, value); }
        }

        private uint _emitInstanceCount;
        public uint EmitInstanceCount
        {
            get { return _emitInstanceCount; }
            private set { SetProperty(ref _emitInstanceCount, value); }
        }

        /// <summary>
        /// Collapsed at the start, so the row stays hidden until a nonzero count is set.
        /// </summary>
        private Visibility _triangleVisibility = Visibility.Collapsed;
        public Visibility TriangleVisibility
        {
            get { return _triangleVisibility; }
            set { SetProperty(ref _triangleVisibility, value); }
        }

        private uint _displTriCount;
        public uint DisplacementCount
        {
            get { return _displTriCount; }
            private set { SetProperty(ref _displTriCount, value, () => DisplacementVisibility = _displTriCount > 0 ? Visibility.Visible : Visibility.Collapsed); }
        }

        private Visibility _displacementVisibility = Visibility.Collapsed;
        public Visibility DisplacementVisibility
        {
            get { return _displacementVisibility; }
            set { SetProperty(ref _displacementVisibility, value); }
        }

        private uint _hairCount;
        public uint HairCount
        {
            get { return _hairCount; }
            private set { SetProperty(ref _hairCount, value, () => HairVisibility = _hairCount > 0 ? Visibility.Visible : Visibility.Collapsed); }
        }

        private Visibility _hairVisibility = Visibility.Collapsed;
        public Visibility HairVisibility
        {
            get { return _hairVisibility; }
            set { SetProperty(ref _hairVisibility, value); }
        }

        private uint _meshCount;
        public uint MeshCount
        {
            get { return _meshCount; }
            private set { SetProperty(ref _meshCount, value, () => MeshVisibility = _meshCount > 0 ? Visibility.Visible : Visibility.Collapsed); }
        }

        private Visibility _meshVisibility = Visibility.Collapsed;
        public Visibility MeshVisibility
        {
            get { return _meshVisibility; }
            set { SetProperty(ref _meshVisibility, value); }
        }

        private uint _voxelCount;
        public uint VoxelCount
        {
            get { return _voxelCount; }
            private set { SetProperty(ref _voxelCount, value, () => VoxelVisibility = _voxelCount > 0 ? Visibility.Visible : Visibility.Collapsed); }
        }

        private Visibility _voxelVisibility = Visibility.Collapsed;
        public Visibility VoxelVisibility
        {
            get { return _voxelVisibility; }
            set { SetProperty(ref _voxelVisibility, value); }
        }

        private uint _sphereCount;
        public uint SphereCount
        {
            get { return _sphereCount; }
            private set { SetProperty(ref _sphereCount, value, () => SphereVisibility = _sphereCount > 0 ? Visibility.Visible : Visibility.Collapsed); }
        }

        private Visibility _sphereVisibility = Visibility.Collapsed;
        public Visibility SphereVisibility
        {
            get { return _sphereVisibility; }
            set { SetProperty(ref _sphereVisibility, value); }
        }

        #endregion


        #region [====================== MEMORY BAR PROPERTIES ======================]
        /// <summary>
        /// The percentage of total memory that is counted as neither used nor free.
        /// </summary>
        private float _percentSystem;
        public float PercentSystem
        {
            get { return _percentSystem; }
            set { SetProperty(ref _percentSystem, value); }
        }

        private float _percentUsed;
        public float PercentUsed
        {
            get { return _percentUsed; }
            set { SetProperty(ref _percentUsed, value); }
        }
        #endregion


        internal void Update()
        {
            var stats = ApiRenderEngine.GetGeometryStatistics();
            TriangleCount = stats.TriCount;
            EmitTriangleCount = stats.EmitPriCount;
            EmitInstanceCount = stats.EmitInstanceCount;
            DisplacementCount = stats.DispTriCount;
            HairCount = stats.HairSegCount;
            MeshCount = stats.InstanceCount;
            VoxelCount = stats.VoxelCount;
            SphereCount = stats.SphereCount;

            ulong usedMem = 0, freeMem = 0, totalMem = 0;

            // Of the devices that report a nonzero total, the one with the smallest total supplies
            // all three memory figures. For example, totals of 8 GB and 4 GB select the 4 GB
            // device, and on equal totals the first one is kept. A device reporting 0 is skipped,
            // and if all report 0 every figure stays 0.
            for (uint i = 0; i < ApiRenderEngine.DeviceCount; i++)
            {
                var usage = ApiRenderEngine.GetMemoryUsage(i);
                if (usage.TotalDeviceMemory > 0 && (totalMem == 0 || totalMem > usage.TotalDeviceMemory))
                {
                    totalMem = usage.TotalDeviceMemory;
                    freeMem = usage.FreeDeviceMemory;
                    usedMem = usage.UsedDeviceMemory;
                }
            }

            // MemoryUsed and MemoryTotal recompute both percentages, while MemoryFree recomputes
            // only the system one. Each recomputation reads whatever raw fields are set at that
            // moment, so the earlier calls can mix old and new figures.
            MemoryUsed = usedMem;
            MemoryFree = freeMem;
            MemoryTotal = totalMem;
        }

        internal void Activate()
        {
            Update();
        }

        private void UpdatePercent(bool updateUsed)
        {
            // Example: total 8000, free 5000 and used 2000 give a system share of
            // (8000-5000-2000)/8000 = 12.5% and a used share of 25%. A zero total yields 0 for
            // both instead of dividing by zero.
            PercentSystem = _totalMem == 0 ? 0.0f : (float)(_totalMem - _freeMem - _usedMem) / (float)_totalMem * 100.0f;
            if (updateUsed)
                PercentUsed = _totalMem == 0 ? 0.0f : (float)_usedMem / (float)_totalMem * 100.0f;
        }

        internal void Reset()
        {
            // Goes through the same setters, so change notifications are raised, both percentages
            // fall to 0 through the zero-total branch, and every Visibility row collapses.
            MemoryUsed = 0;
            MemoryFree = 0;
            MemoryTotal = 0;
            TriangleCount = 0;
            EmitTriangleCount = 0;
            EmitInstanceCount = 0;
            DisplacementCount = 0;
            HairCount = 0;
            MeshCount = 0;
            VoxelCount = 0;
            SphereCount = 0;
        }
    }
}
