/// <summary>
/// Declares one parameterless action, RequestReview, which returns nothing.
/// </summary>
public interface IAppReview
{
    void RequestReview();
}
