using UnityEngine;


#if UNITY_IPHONE
public class StoreKitGUIManager : MonoBehaviour
{
}
#endif
