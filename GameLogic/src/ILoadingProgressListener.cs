    /// <summary>
    /// Receives int counts with a long total size, plus float progress and downloaded-size updates.
    /// </summary>
    public interface ILoadingProgressListener
    {
        void SetTotalAndCurrent(int current, int total, long totalSize);
        void OnLoadProgress(float progress, float downloadedSize);
    }
