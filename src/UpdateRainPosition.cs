/*
 * Each frame, copies this object's horizontal position (x and z) onto the rain objects that are
 * set, so the rain follows it. Their heights stay as they are.
 */
using System;
using UnityEngine;

[Serializable]
public partial class UpdateRainPosition : MonoBehaviour
{
    public GameObject rainObj, rainCloseObj;
    public UpdateRainPosition() { }
    public virtual void Start() { }
    public virtual void Update()
    {
        if (rainObj)
        {
            var posX = this.gameObject.transform.position.x;
            var posZ = this.gameObject.transform.position.z;
            // Only x and z are overwritten, so the rain keeps its own height.
            var tmp = rainObj.transform.position;
            tmp.x = posX;
            tmp.z = posZ;
            rainObj.transform.position = tmp;
        }
        if (rainCloseObj)
        {
            var posXX = this.gameObject.transform.position.x;
            var posZZ = this.gameObject.transform.position.z;
            // Same copy for the close rain object, done separately so either object may be unset.
            var tmp3 = rainCloseObj.transform.position;
            tmp3.x = posXX;
            tmp3.z = posZZ;
            rainCloseObj.transform.position = tmp3;
        }
    }
    public virtual void Main() { }
}
