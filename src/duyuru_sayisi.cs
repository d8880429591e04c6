using UnityEngine;

/// <summary>
/// The data panel's code object; lider_getir waits for its lider_panel to be shown.
/// </summary>
public class duyuru_sayisi : MonoBehaviour {

	public GameObject lider_panel;
}
