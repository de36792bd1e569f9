/*
 * Holds one inspector reference to a target object; its start, update and main methods are empty.
 */
using UnityScript.Lang;
using Boo.Lang;
using System;
using UnityEngine;

[Serializable]
public class targetjs : MonoBehaviour
{
    public GameObject targetGO;

    public void Start()
    {
    }

    public new void Update()
    {
    }

    public new void Main()
    {
    }

    public targetjs()
    {
    }
}
