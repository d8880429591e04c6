// Replaces the scene loader asset (bl_SceneLoader): LoadLevel loads that scene through the Unity
// stand-in's scene loading (at the end of the frame), with no loading screen.
using UnityEngine;

public class bl_SceneLoader : MonoBehaviour
{
    public void LoadLevel(string sahne)
    {
        Motor.sahne_iste(sahne);
    }
}
