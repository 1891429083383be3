/*
 * Draws a full-screen background with six image buttons in two staggered rows. Each press plays a
 * click sound, loads a scene by build index and sends "loadSpinner" to the object named "Spinner".
 * Escape returns to scene 0.
 */
using UnityEngine;

[System.Serializable]
public class Button : MonoBehaviour
{
    public Texture image;
    public GUISkin skins;
    public Texture texMenuBG;

    public AudioClip btnpress;

    public void  Start ()
    {

    }

    public void  Update ()
    {
        // Polled every frame, so Escape works whatever the GUI is showing.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel (0);
        }
    }

    public void  OnGUI ()
    {

        // Drawn before the buttons so they render on top of it.
        GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),texMenuBG);

        // Positions and sizes are fractions of the screen, so the layout scales. On a 1000x500
        // screen this button sits at (150,100) and is 170x175. The skin needs at least seven
        // custom styles, because indices 1 to 6 are used.
        if(GUI.Button(new Rect((Screen.width*0.15f),(Screen.height*0.2f),(Screen.width*0.17f),(Screen.height*0.35f)), "",skins.customStyles[1])){
            
            // The audio shorthand needs an AudioSource on this same GameObject.
            audio.PlayOneShot(btnpress);
            Application.LoadLevel(2);
            // Find returns null if no active object has this exact name.
            GameObject.Find("Spinner").SendMessage("loadSpinner");
            
        }// End of GUI Button
        
        if(GUI.Button(new Rect((Screen.width*0.25f),(Screen.height*0.57f),(Screen.width*0.17f),(Screen.height*0.35f)), "",skins.customStyles[2])){
            
            audio.PlayOneShot(btnpress);
            Application.LoadLevel(3);
            GameObject.Find("Spinner").SendMessage("loadSpinner");
            
        }// End of GUI Button
        
        if(GUI.Button(new Rect((Screen.width*0.4f),(Screen.height*0.2f),(Screen.width*0.17f),(Screen.height*0.35f)), "",skins.customStyles[3])){
            
            audio.PlayOneShot(btnpress);
            Application.LoadLevel(4);
            GameObject.Find("Spinner").SendMessage("loadSpinner");
            
        }// End of GUI Button
        
        if(GUI.Button(new Rect((Screen.width*0.55f),(Screen.height*0.57f),(Screen.width*0.17f),(Screen.height*0.35f)), "",skins.customStyles[4])){
            
            audio.PlayOneShot(btnpress);
            Application.LoadLevel(5);
            GameObject.Find("Spinner").SendMessage("loadSpinner");
        }// End of GUI Button

        if(GUI.Button(new Rect((Screen.width*0.65f),(Screen.height*0.2f),(Screen.width*0.17f),(Screen.height*0.35f)), "",skins.customStyles[5])){
            
            audio.PlayOneShot(btnpress);
            Application.LoadLevel(6);
            GameObject.Find("Spinner").SendMessage("loadSpinner");

        }// End of GUI Button

        if(GUI.Button(new Rect((Screen.width*0.8f),(Screen.height*0.57f),(Screen.width*0.17f),(Screen.height*0.35f)), "",skins.customStyles[6])){

            audio.PlayOneShot(btnpress);
            // The last button goes to scene 0, the same target as Escape.
            Application.LoadLevel(0);
            GameObject.Find("Spinner").SendMessage("loadSpinner");

        }// End of GUI Button

    }// End of OnGUI

    public void  Main (){}
    
}// End of Class
