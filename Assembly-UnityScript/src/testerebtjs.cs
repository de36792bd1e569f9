/*
 * Drives the saw skill button. On enable it shows the saw count stored in PlayerPrefs and moves
 * into one of two slots if its tag matches a chosen-skill key; otherwise it hides itself. A click,
 * when ready and with a positive count, spends one use and sets the tank's testeresw flag. It then
 * empties the fill image and repeats dolmafn until the image is full again.
 */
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
        if (this.gameObject.tag == PlayerPrefs.GetString("ozelleikbir"))
        {
            this.transform.localPosition = new Vector3(50, 145, this.transform.localPosition.z);
        }
        else
        {
            if (this.gameObject.tag == PlayerPrefs.GetString("ozelleikiki"))
            {
                this.transform.localPosition = new Vector3(150, 40, this.transform.localPosition.z);
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }
    }

    public void dolmafn()
    {
        imageui.fillAmount = imageui.fillAmount + 0.17f;
        imageui.color = Color.grey;
        Color gri = imageui.color;
        gri.a = 0.7f;
        imageui.color = gri;
        // A refill takes six calls: five give 0.85, and the sixth reaches 1, since the image
        // clamps the fill; the button then turns white and ready.
        if (!(imageui.fillAmount < 0.99823f))
        {
            aktiffn();
            imageui.color = Color.white;
            Color beyaz = imageui.color;
            beyaz.a = 1;
            imageui.color = beyaz;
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
        if (aktif && !(PlayerPrefs.GetFloat("testerebtbecerisayi") <= 0))
        {
            PlayerPrefs.SetFloat("testerebtbecerisayi", PlayerPrefs.GetFloat("testerebtbecerisayi") - 1);
            sayilabel.text = PlayerPrefs.GetFloat("testerebtbecerisayi").ToString();
            ((tankjs)tanggo.GetComponent(typeof(tankjs))).testeresw = true;
            aktif = false;
            imageui.fillAmount = 0;
            // The first refill step comes after timeScale/5 seconds and the rest every timeScale
            // seconds, so both delays scale with Time.timeScale.
            InvokeRepeating("dolmafn", Time.timeScale / 5, Time.timeScale);
        }
    }

    public new void Main()
    {
    }

    public testerebtjs()
    {
        // Starts ready, so the first click works without waiting for a refill.
        aktif = true;
    }
}
