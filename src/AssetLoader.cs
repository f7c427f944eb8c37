/*
 * Downloads an asset bundle through Unity's cache and shows the download progress on a button.
 * Once the download is done, it puts every Material from the bundle into the static texture array
 * and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class AssetLoader : MonoBehaviour { 
    public static UnityEngine.Object[] texture;
    private WWW www;
    private string urlMin = "http://assets.example/images/10_tex.assetbundle";
     private string urlMax = "http://assets.example/images/BundleMax.assetbundle";
    
    IEnumerator Start() {
        www = WWW.LoadFromCacheOrDownload(urlMax, 2);
        yield return www;
        if (www.error != null) {
            Debug.Log(www.error);
            yield break;
        }
    }
    
    void OnGUI() {
         
        if(GUI.Button(new Rect(100,100,100,100), ""+www.progress)) {
            
        }
    }
    
    void Update() {
        if((www.progress == 1) && (www.isDone)){
            // The array is static, so the next scene can still read it after the level change.
            texture = www.assetBundle.LoadAll(typeof(Material));
            Application.LoadLevel(1);
        }
    }
}
