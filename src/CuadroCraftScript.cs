/*
 * Each frame this casts a ray up to 4 units along the object's up direction and labels the
 * crafting cell by what the ray hits. The known clone names map to Madera, Tablon or Palo, and
 * MiGameObject is set to the hit object. A hit on Controlador clears both fields. A miss, or a hit
 * on any other object, keeps the previous values.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class CuadroCraftScript : MonoBehaviour
{
    public String MiObjeto;
    public GameObject MiGameObject;

    public CuadroCraftScript()
    {
        // "Null" is the empty-cell label that the recipe scripts compare against.
        this.MiObjeto = "Null";
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        RaycastHit Mira = default(RaycastHit);
        if ( Physics.Raycast( this.transform.position , this.transform.up , out Mira , 4 ) )
        {
            if ( Mira.collider.name == "MaderaCraft(Clone)" )
            {
                this.MiGameObject = Mira.collider.gameObject;
                this.MiObjeto = "Madera";
            }
            if ( Mira.collider.name == "Controlador" )
            {
                this.MiObjeto = "Null";
                this.MiGameObject = null;
            }
            if ( Mira.collider.name == "TablonCraft(Clone)" )
            {
                this.MiObjeto = "Tablon";
                this.MiGameObject = Mira.collider.gameObject;
            }
            if ( Mira.collider.name == "PaloCraft(Clone)" )
            {
                this.MiObjeto = "Palo";
                this.MiGameObject = Mira.collider.gameObject;
            }
        }
    }
}
