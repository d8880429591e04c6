// Replaces the tank controller asset (RTCTankController, RTCTankGunController, RTCCamera): only
// the fields the scripts read and set; no driving, shooting or camera work.
using UnityEngine;

public class RTCTankController : MonoBehaviour
{
    public bool engineRunning;

    public void KillOrStartEngine()
    {
        engineRunning = !engineRunning;
    }
}

public class RTCTankGunController : MonoBehaviour
{
    public int ammo;
}

public class RTCCamera : MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;
}
