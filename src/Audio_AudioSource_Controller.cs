using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Unity stores enum fields as numbers, so changing these values alters saved selections.
/// </summary>
public enum AudioSourceAction
{
    None = 0,
    Play,      //if a clip is selected - play that clip.
    PlayLoop,  //if a clip is selected - play that clip on a loop.
    PlayCapped,//if a clip is selected - play that clip for the Cap time, or the length of the clip, whichever is less.
    Stop,      //stops playing the clip.
};

/// <summary>
/// Values follow declaration order, so add new events only at the end to keep saved selections.
/// </summary>
public enum AudioSourceStandardEvent
{
    OnStart = 0,            //sent instantly.
    OnVisible,              //sent when the GameObject the component is attached to becomes visible to the camera.
    OnInvisible,            //sent when the GameObject the component is attached to becomes invisible to the camera.
    OnCollisionEnter,       //to use this, there needs to be a RigidBody component on the GameObject.
    OnCollisionExit,        //see above
    OnTriggerEnter,         //to use this, a collider component needs to be on the GameObject.
    OnTriggerExit,
    OnMouseEnter,
    OnMouseClick,
    OnEnable,               //sent when the GameObject or the component is set to active.
    OnDisable,              //sent when the GameObject or the component is set to inactive.
    OnCollisionEnter2D,
    OnCollisionExit2D,
    OnTriggerEnter2D,
    OnTriggerExit2D,
    OnParticleCollision,    //to use this, there needs to be a particle system on the GameObject.

};
