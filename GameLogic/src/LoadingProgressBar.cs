using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The login screen's bar of the start-up download: which blocking bundle of how many is loading,
/// and how far the whole download has come.
/// </summary>
public class LoadingProgressBar : MonoBehaviour, ILoadingProgressListener
{
    [SerializeField] private Slider _progress;
    [SerializeField] private SelravexUIText _counter;

    private long _totalSize;

    public void SetTotalAndCurrent(int current, int total, long totalSize)
    {
        _totalSize = totalSize;
        _counter.text = current + "/" + total;
    }

    public void OnLoadProgress(float progress, float downloadedSize)
    {
        // The bar follows the bytes of all blocking bundles, not the share of the current one.
        _progress.value = _totalSize > 0 ? downloadedSize / _totalSize : progress;
    }
}
