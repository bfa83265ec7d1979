/*
 * Contract for button behaviours: run the action, refresh displayed state, tear down.
 */
namespace Builder
{
    public interface IBtnBehaviour
    {
        void Invoke();
        void UpdateState();
        void Destroy();
    }
}
