using UnityEngine;


#if UNITY_IPHONE
public class StoreKitManager : MonoBehaviour
{
}
#endif
