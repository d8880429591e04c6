/*
 * Tests two rotating scripts and the two touch controls without a scene file. Each test builds its
 * objects inside Yardimci.sahne, advances the loop with Motor.kare or Motor.saniye, and calls the
 * pointer handlers directly, or through the interface. It then checks transforms and fields
 * against numbers worked out below.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class DokunmaTestleri
{
    /// <summary>
    /// q and -q give the same rotation, so only the size of the dot product matters. For example,
    /// identity and (0,0,0,-1) give a dot of -1 and still count as equal, with 1e-5 of slack for
    /// float error.
    /// </summary>
    static bool ayni(Quaternion a, Quaternion b)
    {
        float nokta = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        return System.Math.Abs(System.Math.Abs(nokta) - 1) < 1e-5;
    }

    [Fact]
    public void kupdonus_dunya_eksenlerinde_ve_loading_z_ekseninde_doner()
    {
        kupdonus kup = null;
        loading yukleniyor = null;
        Yardimci.sahne(() =>
        {
            kup = Yardimci.ekle<kupdonus>("kup");
            kup.y = 10;
            kup.transform.rotation = Quaternion.Euler(90, 0, 0);
            yukleniyor = Yardimci.ekle<loading>("yukleniyor");
        });
        Motor.kare();
        Motor.kare();
        Motor.kare();
        // With kup.y at 10, three frames turn the cube 30 degrees about the world Y axis, applied
        // on the left of its starting 90-degree tilt. The next assert rejects the right-hand
        // order, which would be a turn about its own axis.
        Assert.True(ayni(Quaternion.Euler(0, 30, 0) * Quaternion.Euler(90, 0, 0), kup.transform.rotation));
        Assert.False(ayni(Quaternion.Euler(90, 0, 0) * Quaternion.Euler(0, 30, 0), kup.transform.rotation));
        Assert.Equal(15, yukleniyor.transform.rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void basili_tutunca_guc_saniyede_2_artar_birakinca_azalir_duraklatinca_durur()
    {
        UIKontrol buton = null;
        Yardimci.sahne(() => buton = Yardimci.ekle<UIKontrol>("ates_bt"));
        buton.OnPointerDown(new PointerEventData());
        Motor.saniye(0.25f);
        // Held for 0.25 s, the power reaches 0.5. The next second would give 2.5 at the same rate,
        // but the assert expects 1, so it stops at 1.
        Assert.Equal(0.5f, buton.guc, 3);
        Motor.saniye(1);
        Assert.Equal(1f, buton.guc);
        buton.OnPointerUp(new PointerEventData());
        Motor.saniye(0.25f);
        Assert.Equal(0.5f, buton.guc, 3);
        // With timeScale at 0, a whole second leaves the power at 0.5. Back at 1, a second would
        // take it to -1.5, but it stays at 0.
        Time.timeScale = 0;
        Motor.saniye(1);
        Assert.Equal(0.5f, buton.guc, 3);
        Time.timeScale = 1;
        Motor.saniye(1);
        Assert.Equal(0f, buton.guc);
    }

    [Fact]
    public void joystick_dokunmayi_birim_dairede_konuma_ve_topuza_cevirir()
    {
        joystick js = null;
        Image topuz = null;
        Yardimci.sahne(() =>
        {
            // The pivot sits at the corner and the size is 300, so the centre is at (150,150) with
            // a 150 radius. The touch at (225,150) lies 75 to the right, which is half the radius.
            // The asserts expect x to be 0.5 and the knob to be at 50.
            Image arka = Yardimci.ekle<Image>("Joystick");
            arka.rectTransform.sizeDelta = new Vector2(300, 300);
            arka.rectTransform.pivot = new Vector2(0, 0);
            topuz = Yardimci.ekle<Image>("topuz");
            topuz.transform.SetParent(arka.transform, false);
            js = arka.gameObject.AddComponent<joystick>();
        });
        Motor.kare();
        IPointerDownHandler basma = js.gameObject.GetComponent<IPointerDownHandler>();
        basma.OnPointerDown(new PointerEventData { position = new Vector2(225, 150) });
        Assert.Equal(0.5f, js.joy_pozisyon.x, 3);
        Assert.Equal(0f, js.joy_pozisyon.z, 3);
        Assert.Equal(50f, topuz.rectTransform.anchoredPosition.x, 3);

        // (300,300) lies (150,150) from the centre, which is √2 radii. The asserts expect length 1
        // and z 0.7071, so the point is held to the unit circle and the screen's y becomes z. The
        // knob goes to 70.71.
        js.OnDrag(new PointerEventData { position = new Vector2(300, 300) });
        Assert.Equal(1f, js.joy_pozisyon.magnitude, 3);
        Assert.Equal(0.7071f, js.joy_pozisyon.z, 3);
        Assert.Equal(70.71f, topuz.rectTransform.anchoredPosition.y, 1);

        js.OnPointerUp(new PointerEventData());
        Assert.Equal(0f, js.joy_pozisyon.magnitude);
        Assert.Equal(0f, topuz.rectTransform.anchoredPosition.x);
    }
}
