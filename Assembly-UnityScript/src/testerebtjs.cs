using Boo.Lang;
using UnityScript.Lang;
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class testerebtjs : MonoBehaviour
{
    public GameObject tanggo;
    public Image imageui;
    public bool aktif;
    public UnityEngine.UI.Text sayilabel;

    public void OnEnable()
    {
        sayilabel.text = PlayerPrefs.GetFloat("testerebtbecerisayi").ToString();
        // The button is shown only when its tag matches one of the two chosen skill slots, and
        // each slot has a fixed position. Otherwise it hides itself.
        if (this.gameObject.tag == PlayerPrefs.GetString("ozelleikbir"))
        {
            int x = 50;
            int y = 145;
            this.transform.localPosition = new Vector3(x, y, this.transform.localPosition.z);
        }
        else
        {
            bool run2 = this.gameObject.tag == PlayerPrefs.GetString("ozelleikiki");
            if (run2)
            {
                int x = 150;
                int y = 40;
                this.transform.localPosition = new Vector3(x, y, this.transform.localPosition.z);
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }
    }

    public void dolmafn()
    {
        // Each refill step adds 0.17, so an empty button is full after 6 steps: 6 * 0.17 = 1.02,
        // which the image clamps.
        imageui.fillAmount = imageui.fillAmount + 0.17f;
        imageui.color = Color.grey;
        float num56 = 0.7f;
        Color color = imageui.color;
        color.a = num56;
        imageui.color = color;
        // The threshold sits just under 1 so that float drift cannot stop the refill; the
        // repeating call stops itself at that point.
        bool run = !(imageui.fillAmount < 0.99823f);
        if (run)
        {
            aktiffn();
            imageui.color = Color.white;
            int num57 = 1;
            Color color2 = imageui.color;
            color2.a = num57;
            imageui.color = color2;
            CancelInvoke("dolmafn");
        }
    }

    public void aktiffn()
    {
        aktif = true;
    }

    public new void Update()
    {
    }

    public new void OnClick()
    {
        bool run = true;
        // The button works only when it is ready and the stored saw count is positive. Each use
        // spends one and starts the refill cycle.
        bool run2 = aktif == run && !(PlayerPrefs.GetFloat("testerebtbecerisayi") <= 0);
        if (run2)
        {
            float num53 = PlayerPrefs.GetFloat("testerebtbecerisayi");
            PlayerPrefs.SetFloat("testerebtbecerisayi", num53 - 1);
            sayilabel.text = PlayerPrefs.GetFloat("testerebtbecerisayi").ToString();
            ((tankjs)tanggo.GetComponent(typeof(tankjs))).testeresw = true;
            aktif = false;
            imageui.fillAmount = 0;
            // The first tick comes after one fifth of the time scale, then one tick per time-scale
            // second; at time scale 1, a full refill takes about 5.2 seconds.
            InvokeRepeating("dolmafn", Time.timeScale / 5, Time.timeScale);
        }
    }

    public new void Main()
    {
    }

    public testerebtjs()
    {
        aktif = true;
    }
}
