// Stand-in for the app store's in-app purchases (Unity IAP): a store button calls its handler, a
// method of the target object, only after the store reports the product paid. This store takes
// no payment: every press is refused, printed and logged, and the handler is never called.
namespace UnityEngine.Purchasing
{
    public class IAPButton : MonoBehaviour
    {
        public GameObject target;
        public string onPurchaseComplete;

        /// <summary>A press of the button; returns the store's answer.</summary>
        public string Purchase()
        {
            string answer = "store: " + onPurchaseComplete + " was not paid; this store takes no payment";
            Debug.Log(answer);
            return answer;
        }
    }
}
