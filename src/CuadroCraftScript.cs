using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

/// <summary>
/// One grid cell. It finds its contents with a ray cast along its own up axis.
/// </summary>
[Serializable]
public class CuadroCraftScript : MonoBehaviour
{
    public String MiObjeto;
    public GameObject MiGameObject;

    public CuadroCraftScript()
    {
        // "Null" is a literal string that marks an empty cell. The recipe checks compare against
        // this text, not against null.
        this.MiObjeto = "Null";
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        RaycastHit Rh_0 = default(RaycastHit);
        Vector3 V3_0 = new Vector3( this.transform.position.x , this.transform.position.y , this.transform.position.z );
        // The ray only reaches 4 units. If nothing is hit, the previous contents stay as they
        // were.
        if ( Physics.Raycast( V3_0 , this.transform.up , out Rh_0 , 4 ) )
        {
            if ( Rh_0.collider.name == "MaderaCraft(Clone)" )
            {
                this.MiGameObject = Rh_0.collider.gameObject;
                this.MiObjeto = "Madera";
            }
            // Hitting "Controlador" clears the cell. Any other unlisted name leaves the last value
            // in place.
            if ( Rh_0.collider.name == "Controlador" )
            {
                this.MiObjeto = "Null";
                this.MiGameObject = null;
            }
            if ( Rh_0.collider.name == "TablonCraft(Clone)" )
            {
                this.MiObjeto = "Tablon";
                this.MiGameObject = Rh_0.collider.gameObject;
            }
            if ( Rh_0.collider.name == "PaloCraft(Clone)" )
            {
                this.MiObjeto = "Palo";
                this.MiGameObject = Rh_0.collider.gameObject;
            }
        }
    }
}
