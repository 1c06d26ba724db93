/*
 * PosArmas is the pose whose position and rotation LanzarObjeto copies when a weapon touches this
 * shelf.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class EstanteriaArmasScript : MonoBehaviour
{
    public GameObject PosArmas;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }
}
