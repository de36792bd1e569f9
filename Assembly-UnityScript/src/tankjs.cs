/*
 * Runs the player tank: it reads the selected tank and its upgrade levels from PlayerPrefs, then
 * drives movement, engine sound, shield and skills on every physics step. Start turns those levels
 * into damage, shield and health values and picks the tank's look through tankgoruntulefn.
 * FixedUpdate reads the joystick from object names, pushes and turns the rigidbody, and consumes
 * one-shot skill flags that UI buttons set (testeresw, mayinsw, hortumsw, speedattsw, protectsw,
 * bombbutton.bomb). Many values are static, so every tankjs instance and any other script share
 * them.
 */
using System;
using UnityScript.Lang;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class tankjs : MonoBehaviour
{
    /// <summary>
    /// Suffix added to this tank's shield clone name, so the name lookup in FixedUpdate finds only
    /// this tank's clone.
    /// </summary>
    public string tankAd = "player0";
    [NonSerialized]
    public static bool yeredeg;
    public GameObject tankyon;
    [NonSerialized]
    public static bool hareketengelle;
    public GameObject tankgorunumGO;
    public GameObject takipkameraGO;
    public float enfazlax;
    public GameObject joyxGO;
    public GameObject joyyGO;
    public float joyxfloat;
    public float joyyfloat;
    public GameObject sw;
    public float Radians;
    public float Degrees;
    [NonSerialized]
    public static float scmc;
    public GameObject tankpaletsol;
    public GameObject tankpaletsag;
    /// <summary>
    /// Tread direction values (-1, 0, 1, or a scaled stick value while driving); they are static,
    /// so every tankjs instance shares them.
    /// </summary>
    [NonSerialized]
    public static float paletsolbilgi;
    [NonSerialized]
    public static float paletsagbilgi;
    /// <summary>
    /// Tag list indexed by the selected tank number; the chosen entry prefixes the per-tank upgrade
    /// keys in PlayerPrefs.
    /// </summary>
    public UnityScript.Lang.Array beceritanktaglar;
    [NonSerialized]
    public static object tanktag1;
    [NonSerialized]
    public static bool hareketsw;
    /// <summary>
    /// While true, FixedUpdate skips both the joystick release check and the start-of-movement
    /// check.
    /// </summary>
    [NonSerialized]
    public static bool tuskontrol;
    public AudioClip tankhareketses;
    public GameObject mayinyazi;
    [NonSerialized]
    public static GameObject mayinyazist;
    [NonSerialized]
    public static float tessterehasar;
    public GameObject tango;
    public MeshCollider tankmesh;
    public GameObject tankGO2;
    public MeshCollider tank2mesh;
    public GameObject tank2zirhGO;
    public Transform tank3Prefab;
    public Transform tank3bilgi;
    public GameObject sariok;
    [NonSerialized]
    public static float eklesayi;
    public GameObject cmgo;
    public GameObject donenbolum;
    /// <summary>
    /// Target yaw written to donenbolum, which the tank body then slerps toward.
    /// </summary>
    public float siradakidonus;
    private float tankhiz;
    public float maxSpeed = 8;
    public Rigidbody rocketPrefab;
    public Transform HortumPrefab;
    public Transform MayinPrefab;
    public Transform barrelEnd;
    [NonSerialized]
    public static float maxhealt;
    [NonSerialized]
    public static float maxshield;
    [NonSerialized]
    public static float shield;
    /// <summary>
    /// Damage multiplier handed to the saw, mine, rocket and speed attack; it starts at 2 and
    /// katsayisifirla lowers it to 1.
    /// </summary>
    public float vuruskatlar = 2;
    public GameObject katlivurmaGO;
    public GameObject testere;
    public bool testeresw;
    public bool hortumsw;
    public bool mayinsw;
    public bool speedattsw;
    public GameObject hizlivurusGO;
    [NonSerialized]
    public static float hizlivurushasar;
    public bool protectsw;
    public GameObject protectGO;
    [NonSerialized]
    public static Collider protectgost;
    [NonSerialized]
    public static float scoresayi;
    public UnityEngine.UI.Text scoretextm;
    [NonSerialized]
    public static float vurmasayi;
    /// <summary>
    /// Extra rocket multiplier used by the next rocket only, then put back to 1.
    /// </summary>
    [NonSerialized]
    public static float bessaniyekat = 1;
    public void OnCollisionEnter(Collision tanktemas)
    {
        Debug.Log(("COLLiSiON OBJE :" + tanktemas.gameObject.name));
        if (tanktemas.gameObject.tag == "duvar")
        {
            Debug.Log(tanktemas.gameObject.tag);
            // Assigning constraints replaces the whole flag set, so touching a "duvar" object
            // leaves only Y position frozen; leaving it switches to only Y rotation frozen.
            this.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
        }
    }

    public void OnCollisionExit(Collision tanktemas2)
    {
        if (tanktemas2.gameObject.tag == "duvar")
        {
            rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
        }
    }

    public void Start()
    {
        hareketsw = false;
        Resources.UnloadUnusedAssets();
        scoresayi = 0;
        beceritanktaglar = new UnityScript.Lang.Array(new object[] { string.Empty, "tank2", "tank3" });
        // Index 1 or 2 picks "tank2" or "tank3"; float keys are cast to int, so a stored 1.7
        // selects index 1.
        tanktag1 = beceritanktaglar[(int)PlayerPrefs.GetFloat("sectanksayi")];
        // The upgrade level is counted one and a half times: tank 1 with level 2 gives 40 × 2 × (2
        // + 1 + 1) = 320.
        tessterehasar = 40 * (PlayerPrefs.GetFloat("sectanksayi") + 1) * (PlayerPrefs.GetFloat(tanktag1 + "testerebtsayi") + PlayerPrefs.GetFloat(tanktag1 + "testerebtsayi") / 2 + 1);
        tankhiz = PlayerPrefs.GetFloat("sectanksayihiz");
        maxhealt = PlayerPrefs.GetFloat("sectanksayican");
        // Level 0 gives 20 × 0.8 = 16; level 8 gives 20 × (8 + 1 + 0.8) = 196.
        maxshield = 20 * (PlayerPrefs.GetFloat(tanktag1 + "savunmabtsayi") + PlayerPrefs.GetFloat(tanktag1 + "savunmabtsayi") / 8 + 0.8f);
        hizlivurushasar = 20 * (PlayerPrefs.GetFloat(tanktag1 + "hizlivurbtsayi") + PlayerPrefs.GetFloat(tanktag1 + "hizlivurbtsayi") / 4 + 0.9f);
        // Rocket damage: level 0 gives 65 × 0.6 = 39; level 8 gives 65 × 9.6 = 624.
        vurmasayi = 65 * (PlayerPrefs.GetFloat(tanktag1 + "roketbtsayi") + PlayerPrefs.GetFloat(tanktag1 + "roketbtsayi") / 8 + 0.6f);
        Debug.Log((((("th:" + tessterehasar) + "rh:") + vurmasayi + Mathf.Abs(0))));
        ((canjs)tango.GetComponent(typeof(canjs))).can = maxhealt;
        // Health and shield start full; FixedUpdate then keeps them clamped to these maxima.
        shield = maxshield;
        paletsolbilgi = 0;
        paletsagbilgi = 0;
        this.gameObject.rigidbody.angularDrag = 25;
        tankgoruntulefn();
        protectgost = protectGO.gameObject.collider;
        mayinyazist = mayinyazi.gameObject;
        Debug.Log(mayinyazist);
    }

    /// <summary>
    /// Ends the player's run: it hides the tank look, turns off the player control and
    /// camera-follow components, clears merkezbilgi.playerdurum, starts the fast game-over path and
    /// mutes the engine sound.
    /// </summary>
    public void bitirme()
    {
        tankgorunumGO.SetActive(false);
        ((GirisPlayerkontrolJS)GetComponent(typeof(GirisPlayerkontrolJS))).enabled = false;
        ((SmoothFollow)takipkameraGO.GetComponent(typeof(SmoothFollow))).enabled = false;
        merkezbilgi.playerdurum = false;
        ((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).oyunbitirtetiklefnhizli();
        audio.mute = true;
    }

    /// <summary>
    /// Only shows the multiplier indicator and schedules the reset; the delay is multiplied by
    /// Time.timeScale.
    /// </summary>
    public void kattetikle()
    {
        Invoke("katsayisifirla", 23.2f * Time.timeScale);
        katlivurmaGO.SetActive(true);
    }

    public void katsayisifirla()
    {
        // Sets the multiplier to 1, not back to the default of 2.
        vuruskatlar = 1;
        katlivurmaGO.SetActive(false);
    }

    /// <summary>
    /// Tank 1 copies tankGO2's position, rotation and scale onto tango and shows its armour; tank 2
    /// spawns the tank3 model under tank3bilgi, resizes tango's collider object and hides the
    /// default look. Any other value leaves the default look.
    /// </summary>
    public void tankgoruntulefn()
    {
        if (PlayerPrefs.GetFloat("sectanksayi") == 1)
        {
            tango.transform.position = tankGO2.transform.position;
            tango.transform.rotation = tankGO2.transform.rotation;
            tango.transform.localScale = tankGO2.transform.localScale;
            tank2zirhGO.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("sectanksayi") == 2)
        {
            Transform tank3 = (Transform)UnityEngine.Object.Instantiate(tank3Prefab, new Vector3(tank3bilgi.transform.position.x, tank3bilgi.transform.position.y, tank3bilgi.transform.position.z), tank3bilgi.transform.rotation);
            tank3.transform.parent = tank3bilgi;
            tango.transform.localScale = new Vector3(9.101957f, tango.transform.localScale.y, tango.transform.localScale.z);
            tango.transform.localScale = new Vector3(tango.transform.localScale.x, 8.033617f, tango.transform.localScale.z);
            tango.transform.localScale = new Vector3(tango.transform.localScale.x, tango.transform.localScale.y, 4.346701f);
            tankgorunumGO.SetActive(false);
        }
    }

    public new void FixedUpdate()
    {
        // This check runs on every physics step, so the game-over trigger is called again on each
        // step while all enemies are destroyed.
        if (merkezbilgi.toplamdusman > 0 && ((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).yokedilendusman >= merkezbilgi.toplamdusman)
        {
            ((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).oyunbitirtetiklefn();
        }
        // Copies only the yaw, so tankyon points where the tank faces but stays level.
        tankyon.gameObject.transform.eulerAngles = new Vector3(0, this.transform.eulerAngles.y, 0);
        if (!(enfazlax >= joyxfloat))
        {
            // Keeps the largest joystick X value seen so far.
            enfazlax = joyxfloat;
        }
        if (!tuskontrol)
        {
            // Renaming "sw0" to "sw00" makes the stop reset run once per release; velocity keeps
            // its direction, but its size drops to 0.95.
            if (sw.gameObject.name == "sw0")
            {
                paletsagbilgi = 0;
                paletsolbilgi = 0;
                hareketsw = false;
                sw.gameObject.name = "sw00";
                Debug.Log("JOYSTiCK111111111");
                joyxfloat = 0;
                joyyfloat = 0;
                this.rigidbody.velocity = this.rigidbody.velocity.normalized * 0.95f;
            }
            else
            {
                // Any nonzero stick input counts as moving.
                if (Mathf.Abs(joyxfloat) + Mathf.Abs(joyyfloat) != 0)
                {
                    hareketsw = true;
                }
            }
        }
        if (hareketsw)
        {
            if (!this.audio.isPlaying)
            {
                this.audio.pitch = 0;
                this.audio.Play();
            }
            // The lower clamp jumps a fresh sound to 0.9, then the pitch climbs by 0.0025 per
            // step. The upper clamp runs before the increment, so the pitch levels off at 1.0025.
            this.audio.pitch = Mathf.Clamp(this.audio.pitch, 0.9f, 1);
            this.audio.pitch = this.audio.pitch + 0.0025f;
        }
        else
        {
            if (!hareketsw)
            {
                if (!(this.audio.pitch <= 0))
                {
                    // When stopped, the pitch shrinks by 30% per step: 1 becomes 0.7, then 0.49,
                    // and so on toward 0.
                    this.audio.pitch = this.audio.pitch * 0.7f;
                }
            }
        }
        scoretextm.text = scoresayi.ToString();
        ((canjs)tango.GetComponent(typeof(canjs))).can = Mathf.Clamp(((canjs)tango.GetComponent(typeof(canjs))).can, 0, maxhealt);
        shield = Mathf.Clamp(shield, 0, maxshield);
        // One-shot flag, cleared at once. It hands damage and multiplier to the speed-attack
        // object, then gives an instant push of 60 along the same -right axis the joystick drive
        // uses.
        if (speedattsw)
        {
            speedattsw = false;
            hareketengelle = true;
            hizlivurusGO.SetActive(true);
            ((hizlivurusJS)hizlivurusGO.gameObject.GetComponent(typeof(hizlivurusJS))).vurusguc = hizlivurushasar;
            ((hizlivurusJS)hizlivurusGO.gameObject.GetComponent(typeof(hizlivurusJS))).guckatsayi = vuruskatlar;
            this.gameObject.rigidbody.AddForce(this.transform.right * -60, ForceMode.VelocityChange);
            sariok.SetActive(true);
            PlayerPrefs.SetFloat("istkullanilanbeceri", PlayerPrefs.GetFloat("istkullanilanbeceri") + 1);
        }
        if (!(shield >= 1))
        {
            protectGO.SetActive(false);
        }
        if (protectsw)
        {
            if (!(shield <= 1))
            {
                // The shield drains 0.15 per physics step while active; at 50 steps per second
                // that is 7.5 per second against 0.5 per second of regeneration.
                shield -= 0.15f;
                Debug.Log(shield);
                // Instantiate names the copy after the original plus "(Clone)", so this lookup
                // matches only if protectGO is named "0protectGO"; it keeps one clone per tank.
                if (GameObject.Find("0protectGO(Clone)" + tankAd) == null)
                {
                    GameObject protectClone = (GameObject)UnityEngine.Object.Instantiate(protectGO, this.transform.position, this.transform.rotation);
                    protectClone.name = protectClone.name + tankAd;
                    protectClone.SetActive(true);
                }
            }
            else
            {
                // Once the shield falls to 1 or below, the clone is removed and the flag cleared;
                // it must be switched on again.
                UnityEngine.Object.Destroy(GameObject.Find("0protectGO(Clone)" + tankAd));
                protectsw = false;
            }
        }
        else
        {
            // Regeneration can overshoot maxshield by one step; the clamp on the next step trims
            // it.
            shield += 0.01f;
        }
        if (testeresw)
        {
            testeresw = false;
            testere.SetActive(true);
            ((deneme11)testere.GetComponent(typeof(deneme11))).guckatsayi = vuruskatlar;
            PlayerPrefs.SetFloat("istkullanilanbeceri", PlayerPrefs.GetFloat("istkullanilanbeceri") + 1);
        }
        if (mayinsw)
        {
            mayinsw = false;
            Transform mayin = (Transform)UnityEngine.Object.Instantiate(MayinPrefab, this.transform.position, this.transform.rotation);
            mayin.gameObject.layer = this.gameObject.layer;
            ((mayinjs)mayin.GetComponent(typeof(mayinjs))).guckatsayi = vuruskatlar;
            ((mayinjs)mayin.GetComponent(typeof(mayinjs))).vurmaguc = 20 * (PlayerPrefs.GetFloat(tanktag1 + "mayinbtsayi") + PlayerPrefs.GetFloat(tanktag1 + "mayinbtsayi") / 8 + 0.8f);
            ((mayinjs)mayin.GetComponent(typeof(mayinjs))).kaynakGO = tango.gameObject;
            // The mine is moved to the tank's local position, which matches the world position
            // only when the tank has no parent.
            mayin.transform.position = this.transform.localPosition;
            mayin.gameObject.SetActive(true);
            PlayerPrefs.SetFloat("istkullanilanbeceri", PlayerPrefs.GetFloat("istkullanilanbeceri") + 1);
        }
        if (hortumsw)
        {
            hortumsw = false;
            Transform hortum = (Transform)UnityEngine.Object.Instantiate(HortumPrefab, this.transform.position, this.transform.rotation);
            hortum.gameObject.layer = this.gameObject.layer;
            hortum.transform.position = this.transform.localPosition;
            hortum.gameObject.SetActive(true);
            PlayerPrefs.SetFloat("istkullanilanbeceri", PlayerPrefs.GetFloat("istkullanilanbeceri") + 1);
        }
        // Rocket power and multiplier are static fields on rocketjs, set on the type rather than
        // on the new rocket.
        if (bombbutton.bomb)
        {
            Rigidbody rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation);
            // Multiplier 2 with a bonus of 3 gives 6 for this rocket; the bonus then goes back to
            // 1.
            rocketjs.guckatsayi = vuruskatlar * bessaniyekat;
            bessaniyekat = 1;
            rigidbody2.gameObject.layer = this.gameObject.layer;
            ((rocketjs)rigidbody2.GetComponent(typeof(rocketjs))).kaynakGO = tango.gameObject;
            rocketjs.roketguc = vurmasayi;
            rigidbody2.AddForce(barrelEnd.forward * 400, ForceMode.Force);
            bombbutton.bomb = false;
            PlayerPrefs.SetFloat("istatilanroket", PlayerPrefs.GetFloat("istatilanroket") + 1);
        }
        // Caps the speed while keeping the direction: a speed of 10 with maxSpeed 8 is scaled to
        // 8.
        if (!(this.rigidbody.velocity.magnitude <= maxSpeed))
        {
            this.rigidbody.velocity = this.rigidbody.velocity.normalized * maxSpeed;
        }
        eklesayi = cmgo.transform.rotation.eulerAngles.y;
        // "sw1" means the stick is held; the stick values are read from the two objects' names, so
        // float.Parse throws if a name is not a number.
        if (sw.gameObject.name == "sw1")
        {
            joyxfloat = float.Parse(joyxGO.name);
            joyyfloat = float.Parse(joyyGO.name);
            // 6.2831855 is 2π, so this converts to degrees. It uses the Radians stored by the
            // previous turning step, because Radians is updated further down.
            Degrees = 360 * Radians / 6.2831855f;
            if (!(((canjs)tango.GetComponent(typeof(canjs))).can <= 0))
            {
                // tankhiz was loaded from the same key, so the speed stat counts twice: speed 3
                // and stick 40 give 40 × 3 × 3 × deltaTime along -right.
                this.rigidbody.AddForce(this.transform.right * -(joyyfloat * PlayerPrefs.GetFloat("sectanksayihiz") * tankhiz) * Time.deltaTime);
                // This is integer division: a stick of 20 gives 2, and anything below 7 gives 0.
                paletsagbilgi = Mathf.RoundToInt(joyyfloat) / 7;
                paletsolbilgi = Mathf.RoundToInt(joyyfloat) / 7;
            }
            Debug.Log((("sag>" + paletsagbilgi + "sol>") + paletsolbilgi));
            // Turning needs more than 15 on the X axis. A Y value of -20 or less counts as
            // reversing, which flips the tread signs and the sign of the angle.
            if (!(Mathf.Abs(joyxfloat) <= 15))
            {
                if (!(joyyfloat <= -20))
                {
                    paletsagbilgi = 1;
                    paletsolbilgi = -1;
                    // Stick X 40 gives atan2(40, 40) = π/4, which becomes 45 degrees on the next
                    // step; the target yaw is then 45 + 80 + camera yaw.
                    Radians = Mathf.Atan2(joyxfloat, 40);
                    siradakidonus = Degrees + 80 + eklesayi;
                    Vector3 eulerAngles = donenbolum.transform.eulerAngles;
                    eulerAngles.y = siradakidonus;
                    donenbolum.transform.eulerAngles = eulerAngles;
                    // The slerp step grows with tankhiz: speed 5 at deltaTime 0.02 moves 2% of the
                    // way per step.
                    this.transform.rotation = Quaternion.Slerp(this.transform.rotation, donenbolum.transform.rotation, tankhiz * (Time.deltaTime / 5));
                }
                else
                {
                    paletsagbilgi = -1;
                    paletsolbilgi = 1;
                    Radians = Mathf.Atan2(joyxfloat, 40);
                    siradakidonus = -Degrees + 80 + eklesayi;
                    Vector3 eulerAngles = donenbolum.transform.eulerAngles;
                    eulerAngles.y = siradakidonus;
                    donenbolum.transform.eulerAngles = eulerAngles;
                    this.transform.rotation = Quaternion.Slerp(this.transform.rotation, donenbolum.transform.rotation, tankhiz * (Time.deltaTime / 5));
                }
            }
        }
    }

    /// <summary>
    /// Sets the speed to 0.95 in the current direction; a tank at rest stays at rest, because a
    /// zero vector normalizes to zero.
    /// </summary>
    public void hareketdurdur()
    {
        Rigidbody rigidbody = this.gameObject.rigidbody;
        rigidbody.velocity = rigidbody.velocity.normalized * 0.95f;
    }

    public new void Main()
    {
        // Sets full volume, quality level 2, vsync on every frame and a 50 fps target, caches
        // tankGO2's mesh collider, and logs the loaded stats.
        AudioListener.volume = 1;
        Debug.Log(("iLK PUAN:" + PlayerPrefs.GetFloat("playerpuan")));
        QualitySettings.SetQualityLevel(2);
        QualitySettings.vSyncCount = 1;
        Application.targetFrameRate = 50;
        Debug.Log(("CAN=" + PlayerPrefs.GetFloat("sectanksayican")));
        Debug.Log(("HıZ=" + PlayerPrefs.GetFloat("sectanksayihiz")));
        Debug.Log(("TANK:" + PlayerPrefs.GetFloat(tanktag1 + "roketbtsayi")));
        Debug.Log(("ROKET:" + PlayerPrefs.GetFloat(tanktag1 + "roketbtsayi")));
        Debug.Log((((("TESTERE HASAR====" + tessterehasar) + "GELiŞTiRME:") + PlayerPrefs.GetFloat(tanktag1 + "testerebtsayi"))));
        tank2mesh = (MeshCollider)tankGO2.GetComponent(typeof(MeshCollider));
        Debug.Log((((("SHiELD MAX:" + maxshield) + "GELiŞTiRME:") + PlayerPrefs.GetFloat(tanktag1 + "savunmabtsayi"))));
        Debug.Log((((("HıZLı VUR HASAR:::" + hizlivurushasar) + "GELiŞTiRME:") + PlayerPrefs.GetFloat(tanktag1 + "hizlivurbtsayi"))));
        // Turns off collisions between these layer pairs for the whole scene, not just this tank.
        Physics.IgnoreLayerCollision(0, 10);
        Physics.IgnoreLayerCollision(10, 8);
        Physics.IgnoreLayerCollision(10, 10);
        Physics.IgnoreLayerCollision(15, 8);
        Physics.IgnoreLayerCollision(15, 9);
        Debug.Log(("VURMASAYi:::" + vurmasayi));
    }

    /// <summary>
    /// Repeats the field defaults for the name, speed cap and multiplier.
    /// </summary>
    public tankjs()
    {
        tankAd = "player0";
        maxSpeed = 8;
        vuruskatlar = 2;
    }
}
