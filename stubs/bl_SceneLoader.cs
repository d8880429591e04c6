// Replaces the scene loader asset (bl_SceneLoader): LoadLevel loads that scene through the Unity
// stand-in's scene loading, with no loading screen.
using UnityEngine;

public class bl_SceneLoader : MonoBehaviour
{
    public void LoadLevel(string sahne)
    {
        Motor.sahne_yukle(sahne);
    }
}
