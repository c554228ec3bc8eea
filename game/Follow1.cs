/*
 * Each frame copies the target's x and z position onto this object. The height always comes from
 * the targety field, which this code never writes, so the object tracks the target on a fixed
 * plane.
 */
using System;
using UnityEngine;

[Serializable]
public class Follow1 : MonoBehaviour
{
    public GameObject target = default;
    public float targetx;
    public float targety;
    public float targetz;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        targetx = target.transform.position.x;
        targetz = target.transform.position.z;
        transform.position = new Vector3(targetx, targety, targetz);
    }
}
