/*
 * Each frame eases this object's x and y toward the target's position, leaving z unchanged; Start
 * caches the transform that Update uses, and velocity keeps each axis's speed between frames.
 */
using System;
using UnityEngine;

[Serializable]
public partial class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    private Vector2 velocity;

    public SmoothFollow2D()
    {
        smoothTime = 0.3f;
    }
    
    public virtual void Start()
    {
        thisTransform = this.transform;
    }
    
    public virtual void Update()
    {
        // velocity.x is passed by ref, so SmoothDamp updates it and the motion stays smooth from
        // frame to frame.
        var x = Mathf.SmoothDamp(
        thisTransform.position.x, 
        target.position.x,
        ref velocity.x, 
        smoothTime);
        // Transform.position returns a copy, so the copy is changed and then assigned back.
        var position = thisTransform.position;
        position.x = x;
        thisTransform.position = position;
        var y = Mathf.SmoothDamp(
        thisTransform.position.y, 
        target.position.y,
        ref velocity.y, 
        smoothTime);
        position = thisTransform.position;
        position.y = y;
        thisTransform.position = position;
    }
    
    public virtual void Main()
    {
    }
}
