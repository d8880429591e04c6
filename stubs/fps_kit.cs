// Replaces the first-person shooter asset (WeaponManager, HealthScript, ShowTexture, FPSController,
// MouseLook): only the fields the scripts read and set, the damage rule and the player's heading;
// no weapons, movement or camera work.
using UnityEngine;

public class WeaponManager : MonoBehaviour
{
    public int selectWepSlot1;
    public int selectWepSlot2;
}

public class HealthScript : MonoBehaviour
{
    public float hitPoints = 100;

    // Lowers the hit points, not below 0.
    public void PlayerDamage(float hasar)
    {
        hitPoints = hitPoints - hasar > 0 ? hitPoints - hasar : 0;
    }
}

public class ShowTexture : MonoBehaviour { }

public class FPSController : MonoBehaviour
{
    public float kamera_hassasiyet_X;

    // arac_in_bin sends it on leaving the tank: the player faces that heading.
    void SetRotation(float y)
    {
        transform.rotation = Quaternion.Euler(0, y, 0);
    }
}

public class MouseLook : MonoBehaviour
{
    public float sensitivityY;
}
