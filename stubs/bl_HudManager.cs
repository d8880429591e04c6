// Replaces the HUD marker asset (bl_HudManager): a list of markers, each with its colour and
// whether it shows its distance. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class bl_HudManager : MonoBehaviour
{
    public List<Hud> Huds = new List<Hud>();

    public class Hud
    {
        public Color m_Color = Color.white;
        public bool ShowDistance = true;
    }
}
