using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public partial class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    private Vector2 velocity;

    public SmoothFollow2D()
    {
        // Roughly the seconds taken to catch the target.
        smoothTime = 0.3f;
    }
    
    public virtual void Start()
    {
        thisTransform = this.transform;
    }
    
    public virtual void Update()
    {
        // SmoothDamp updates velocity.x through ref, keeping easing continuous across frames.
        var temp = Mathf.SmoothDamp(
        thisTransform.position.x, 
        target.position.x,
        ref velocity.x, 
        smoothTime);
        // position is a struct copy; change it, then assign back.
        var position = thisTransform.position;
        position.x = temp;
        thisTransform.position = position;
        var temp3 = Mathf.SmoothDamp(
        thisTransform.position.y, 
        target.position.y,
        ref velocity.y, 
        smoothTime);
        var position2 = thisTransform.position;
        position2.y = temp3;
        thisTransform.position = position2;
    }
    
    public virtual void Main()
    {
    }
}
