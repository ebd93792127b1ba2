/*
 * Plays the helicopter sound once when this object's renderer comes into the main camera's view
 * and stops it while the object is out of view, using a flag so the sound is not restarted every
 * frame.
 */
using UnityEngine;

public class IsVisible : MonoBehaviour
{

    /// <summary>
    /// True when the next in-view frame should start the sound; it is cleared after playing and set
    /// again whenever the object leaves view.
    /// </summary>
    bool HeliSoundReady = true;
    void Update()
    {
        if (IsVisibleFrom(GetComponent<Renderer>(), Camera.main))
        {
            if (HeliSoundReady)
            {
                GameObject Go = GameObject.Find("ForSound");
                BGSound Script = Go.GetComponent<BGSound>();
                Script.HeliSoundPlay();
                HeliSoundReady = false;
            }
            
        }
        else
        {
            HeliSoundReady = true;
            // HeliSoundStop is called on every out-of-view frame, not only when the object leaves
            // view.
            GameObject Go = GameObject.Find("ForSound");
            BGSound Script = Go.GetComponent<BGSound>();
            Script.HeliSoundStop();
        }
     }

    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }
}
