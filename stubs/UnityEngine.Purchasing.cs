// Stand-in for the Unity IAP package (UnityEngine.Purchasing): an empty namespace, since UnityIAP only
// names it and calls nothing of it; no store confirms a purchase here.
namespace UnityEngine.Purchasing
{
}
