/*
 * Declares a callback interface whose single method receives a Message when one is added.
 */
namespace ServerApiFactory.Contracts
{
    public interface ICustomServerCallback
    {
        void OnMessageAdded(Message message);
    }
}
