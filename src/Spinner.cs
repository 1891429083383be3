/*
 * Started through the "loadSpinner" message that Button sends. Load applies the large Android
 * activity indicator style and starts the indicator.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spinner : MonoBehaviour
{

    public void Start (){

    }
    
    public void Update (){
    }
    
    public void loadSpinner ()
    {
        // Load is an iterator, so it runs only through StartCoroutine.
        StartCoroutine(Load());
    }
    
    public IEnumerator  Load (){
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);

    }
    
    public void  Main (){}
}
