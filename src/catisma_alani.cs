/*
 * Damages the player on a timer while they stand inside this trigger and enemies remain, scaling
 * each hit by the enemy count; Start also copies the two chosen weapon numbers into the
 * WeaponManager slots.
 */
using UnityEngine;

public class catisma_alani : MonoBehaviour {

	public HealthScript hs;

	public float kac_saniyede_bir;
	/// <summary>
	/// Holds the inspector interval so the countdown can be reset to it after each hit.
	/// </summary>
	private float kac_saniyede_bir_ilk;
	[Header("Düşman başına kaç can gitsin.")]
	public int kac_can_gitsin;
	[Space(2)]
	public bool catisma_alanina_girdi;

	public int dusman_sayisi;

	public teror_target_manager ttm;

	public WeaponManager wm;
	[Header("Silah Seç")]
	[Space(2)]
	[Header("1-M4 2-M4/Brust 3-AWP 4-RPG 5-Pompali")]
	public int birinci_silah;
	public int ikinci_silah;

	
	void Start () {
		kac_saniyede_bir_ilk = kac_saniyede_bir;
		dusman_sayisi = ttm.allTargets.Length;

		wm.selectWepSlot1 = birinci_silah;
		wm.selectWepSlot2 = ikinci_silah;
	}
	
	
	void Update () {

		if(catisma_alanina_girdi && dusman_sayisi!=0)
		{
			if(hs.hitPoints!=0)
			{

				// Example: interval 2, kac_can_gitsin 5 and three enemies give PlayerDamage(15)
				// about every 2 s; outside the area, or at 0 hit points, the timer keeps its
				// remaining value.
				if(kac_saniyede_bir>0)
				{
					kac_saniyede_bir -= Time.deltaTime;
				}
				else
				{
					kac_saniyede_bir = kac_saniyede_bir_ilk;
					hs.PlayerDamage(kac_can_gitsin*dusman_sayisi);
				}

			}
		}
	}

	private void OnTriggerEnter(Collider temas)
	{
		if(temas.gameObject.tag =="Player")
		{
			catisma_alanina_girdi = true;
		}
	}

	private void OnTriggerExit(Collider temas)
	{
		if(temas.gameObject.tag =="Player")
		{
			catisma_alanina_girdi = false;
		}
	}
}
