using System.Linq;
using UnityEngine;

/// <summary>
/// Sits beside catisma_alani on the zone's object and keeps its enemy count: the objects tagged
/// "terorist" found when it wakes, less the ones killed since.
/// </summary>
public class teror_target_manager : MonoBehaviour {

	public GameObject[] allTargets;

	catisma_alani ca;

	void Awake () {
		allTargets = GameObject.FindGameObjectsWithTag("terorist");
		ca = GetComponent<catisma_alani>();
	}

	void Update () {
		allTargets = allTargets.Where(hedef => hedef != null).ToArray();
		ca.dusman_sayisi = allTargets.Length;
	}
}
