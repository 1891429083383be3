/*
 * Each frame casts a ray from eventPoint. When it hits an object named exactly "Dollar model",
 * that object is hidden and currentScore goes up. OnGUI shows the count against a fixed total of
 * 138.
 */
using UnityEngine;

[System.Serializable]
public class DollarCollection : MonoBehaviour
{
    public int currentScore;
    public GUISkin mySkin;
    public Texture2D texDollar;
    public BoxCollider boxCollider;
    public Transform eventPoint;
    public Vector3 dir;
    public RaycastHit hit;

    public void  Start ()
    {

    }

    public void  Update ()
    {
        // The local direction (0, 0.25, 0.5) is turned into world space, so the ray tilts up and
        // forward with eventPoint's rotation.
        dir = eventPoint.TransformDirection(0,0.25f,0.5f);
        Debug.DrawRay(eventPoint.position,dir,Color.blue);
        if (Physics.Raycast(eventPoint.position, dir, out hit))
        {
            print("RayCasted With: "+hit.collider.gameObject.name);
            if(hit.collider.gameObject.name == "Dollar model")
            {
                // A deactivated collider stops taking raycasts, so each dollar is counted once.
                hit.collider.gameObject.SetActive(false);
                currentScore++;
            }

        }
    }

    public void  OnGUI ()
    {
        GUI.skin = mySkin;
        GUI.DrawTexture(new Rect((Screen.width*0.425f),(Screen.height*0.01f),(Screen.width*0.05f),(Screen.height*0.08f)),texDollar);
        // The total of 138 is fixed text and is not counted from the scene.
        GUI.Label(new Rect((Screen.width*0.475f),(Screen.height*0.02f),(Screen.width*0.15f),(Screen.height*0.1f)),""+currentScore+"/138",mySkin.customStyles[1]);
    }

    public void  Main (){}
}
