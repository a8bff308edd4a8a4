/*
 * Base behaviour for game objects: Awake enables the entity and caches its transform, and Destroy
 * runs the OnDestruction hook, which clears the flag, before removing the GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class GameEntityScript : MonoBehaviour
{
    public bool enable;
    [HideInInspector]
    public UnityEngine.Transform thisTransform;

    public virtual void Awake()
    {
        enable = true;
        thisTransform = gameObject.transform;
    }

    public virtual void OnDestruction()
    {
        enable = false;
    }

    public virtual void Destroy()
    {
        OnDestruction();
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
