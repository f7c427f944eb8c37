using UnityEngine;



#if UNITY_IPHONE
public class StoreKitEventListener : MonoBehaviour
{
}
#endif
