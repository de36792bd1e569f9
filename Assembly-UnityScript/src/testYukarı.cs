/*
 * Holds a button reference and logs a fixed message when bas is called; the other methods are
 * empty.
 */
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using System;
using UnityEngine.UI;

[Serializable]
public class testYukarı : MonoBehaviour
{
    public Button bt;

    public void Start()
    {
    }

    public new void Update()
    {
    }

    public void bas()
    {
        Debug.Log("hüloog");
    }

    public new void Main()
    {
    }
}
