/*
 * Static helpers that act on scene objects either by name or by reference. They run iTween tweens
 * to move, rotate, scale and shake, switch colliders, tk2d buttons, sprite renderers and animators
 * on or off, and play named audio and particle objects. Each name-taking overload looks the object
 * up with GameObject.Find on every call, so it reaches only active objects, and where the result
 * is dereferenced a missing name throws NullReferenceException. The two IEnumerator methods do
 * nothing until a MonoBehaviour runs them with StartCoroutine. No state is kept between calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
namespace ralsanix
{
    /// <summary>
    /// Has no fields and only static members, so callers use it as elnerex.method without an
    /// instance.
    /// </summary>
    public class elnerex
    {

        /// <summary>
        /// Tweens only the x position to pos with a bouncing finish. No time is passed, so iTween's
        /// default duration applies, and y and z are left unchanged.
        /// </summary>
        public static void HorizontalItween_bounce_x(string name, float pos)
        {
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", pos, "easetype", iTween.EaseType.easeOutBounce));
        } // end HorizontalItween_bounce_x




        /// <summary>
        /// Same as the x version but on y only, again with the default duration.
        /// </summary>
        public static void VerticalItween_bounce_y(string name, float pos)
        {
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("y", pos, "easetype", iTween.EaseType.easeOutBounce));
        } // end VerticalItween_bounce_y

        /// <summary>
        /// Moves x and y together at constant speed over t seconds, leaving z as it is. Example:
        /// move("machine_part", 6.12f, 4.41f, 1f) lands there after 1 second.
        /// </summary>
        public static void move(string str, float val_1, float val_2, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Tweens x alone over t seconds; y and z stay put.
        /// </summary>
        public static void move_x(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_x(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Tweens y alone over t seconds; x and z stay put.
        /// </summary>
        public static void move_y(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Rotates to the absolute z angle val in degrees over t seconds, not by an offset.
        /// </summary>
        public static void rotate(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void rotate(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Rotates by val around z at a fixed speed of 700 instead of over a set time. With
        /// looptype loop it keeps repeating, and no end is set here.
        /// </summary>
        public static void rotate_by(string str, float val)
        {
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }
        public static void rotate_by(GameObject obj, float val)
        {
            iTween.RotateBy(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }

        /// <summary>
        /// Scales to absolute x and y values over t seconds; z scale is untouched.
        /// </summary>
        public static void scale(string str, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Scales x alone to val over t seconds.
        /// </summary>
        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_x(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Scales y alone to val over t seconds.
        /// </summary>
        public static void scale_y(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_y(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Shakes the scale by val_1 on x and val_2 on y for t seconds and loops, so the shake
        /// repeats with no end set here.
        /// </summary>
        public static void shake(string str, float val_1, float val_2, float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ShakeScale(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Looping scale shake on x only.
        /// </summary>
        public static void shake_x(string str, float val, float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_x(GameObject obj, float val, float t)
        {
            iTween.ShakeScale(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Looping scale shake on y only.
        /// </summary>
        public static void shake_y(string str, float val, float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(GameObject obj, float val, float t)
        {
            iTween.ShakeScale(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Looping scale shake on z only.
        /// </summary>
        public static void shake_z(string str, float val, float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(GameObject obj, float val, float t)
        {
            iTween.ShakeScale(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Enables the object's BoxCollider. The object must have one, or GetComponent yields
        /// nothing and the assignment throws.
        /// </summary>
        public static void col_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_on(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        /// <summary>
        /// Disables the BoxCollider, so no trigger or collision events come from that collider
        /// until it is enabled again.
        /// </summary>
        public static void col_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false;

        }
        public static void col_off(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        /// <summary>
        /// Disables the tk2dButton component on the object, which must have one.
        /// </summary>
        public static void but_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_off(GameObject obj)
        {
            obj.gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        /// <summary>
        /// Re-enables the object's tk2dButton component.
        /// </summary>
        public static void but_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        public static void but_on(GameObject obj)
        {
            obj.gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        /// <summary>
        /// Shows the object by enabling its SpriteRenderer; it stays active and its colliders are
        /// unaffected.
        /// </summary>
        public static void sprite_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }


        public static void sprite_on(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        /// <summary>
        /// Hides the sprite only; the object stays active and its colliders still work.
        /// </summary>
        public static void sprite_off(string str)
        {

            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        public static void sprite_off(GameObject obj)
        {

            obj.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        /// <summary>
        /// Sets the sprite's sortingOrder. Within the same sorting layer a higher number draws on
        /// top, so 5 covers 2.
        /// </summary>
        public static void layer(string str, int n)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        public static void layer(GameObject obj, int n)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        /// <summary>
        /// Disabling the Animator stops its updates and leaves the object at its current pose.
        /// </summary>
        public static void animator_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<Animator>().enabled = false;
        }
        public static void animator_off(GameObject obj)
        {
            obj.gameObject.GetComponent<Animator>().enabled = false;
        }

        /// <summary>
        /// Re-enables the Animator, which resumes updating from its current state.
        /// </summary>
        public static void animator_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<Animator>().enabled = true;
        }
        public static void animator_on(GameObject obj)
        {
            obj.gameObject.GetComponent<Animator>().enabled = true;
        }

        /// <summary>
        /// Plays the "particle_1" sound and the first particle set, waits 2 seconds, then fires
        /// "last_2 (1)". It must be started as a coroutine, or the wait and the last effect never
        /// run.
        /// </summary>
        public static IEnumerator particles_1()
        {
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }


        /// <summary>
        /// Same sequence as particles_1 but with the "particles_3" sound and the second set. It
        /// also needs StartCoroutine.
        /// </summary>
        public static IEnumerator particles_2()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        /// <summary>
        /// Plays the sound and the final burst at once with no wait, so it is a plain method.
        /// </summary>
        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        /// <summary>
        /// Plays the AudioSource on the object with exactly this name; the name and case must match
        /// the scene object.
        /// </summary>
        public static void sound_play(string str)
        {
            GameObject.Find(str).GetComponent<AudioSource>().Play();

        }
        /// <summary>
        /// Stops that object's AudioSource. Other playing sources are not affected.
        /// </summary>
        public static void sound_stop(string str)
        {
            GameObject.Find(str).GetComponent<AudioSource>().Stop();
        } // end sound stop 


        /// <summary>
        /// Each praise method plays the AudioSource on an object whose name, spaces and case
        /// included, must match the string exactly.
        /// </summary>
        public static void amazing()
        {
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();

        }
        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();

        }
        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();

        }
        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();

        }
        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();

        }
        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();

        }
        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();

        }
        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();

        }

        /// <summary>
        /// Each click method plays the sound on the object named after it.
        /// </summary>
        public static void click_1()
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        }
        public static void click_2()
        {
            GameObject.Find("click_2").GetComponent<AudioSource>().Play();
        }
        public static void click_3()
        {
            GameObject.Find("click_3").GetComponent<AudioSource>().Play();
        }
        public static void click_4()
        {
            GameObject.Find("click_4").GetComponent<AudioSource>().Play();
        }
        public static void click_5()
        {
            GameObject.Find("click_5").GetComponent<AudioSource>().Play();
        }
        public static void click_6()
        {
            GameObject.Find("click_6").GetComponent<AudioSource>().Play();
        }
        /// <summary>
        /// Reuses one shared "Hit_03" effect: it is moved to the target's current position and then
        /// played. A second call moves the same emitter to the new spot.
        /// </summary>
        public static void hit(string ob)
        {
            GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        } // end hit 
        /// <summary>
        /// Same as the name version but takes the target directly, skipping one Find.
        /// </summary>
        public static void hit(GameObject ob)
        {
            GameObject.Find("Hit_03").transform.position = ob.gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        } // end hit 

        /// <summary>
        /// Scales to 0.8 on x and y over 0.5 seconds. With pingPong it then returns to the starting
        /// scale and keeps repeating with no end set here.
        /// </summary>
        public static void pop_up(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }
        public static void pop_up(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }

        /// <summary>
        /// Tweens the scale back to 1 on x and y over 0.1 seconds.
        /// </summary>
        public static void pop_Stop(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.100f));
        }
        public static void pop_Stop(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.100f));
        }
        /////// path

        /// ------------------------------
        /// ///////begin : Get Object move path with name 
        /// ///obj to take the object you want to move 
        /// /// path_name you need to take obj of path you want 
        /// /// t time 
        public static void move_path(GameObject obj, string path_name, float t)
        {
            // iTweenPath.GetPath fetches the node list registered under path_name, and the object
            // follows those nodes at constant speed over t seconds.
            iTween.MoveTo(obj.gameObject, iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        } // end move_path (obj pathname t)

        public static void move_path(string obj, string path_name, float t)
        {
            // Same path move, but finds the object by name first.
            iTween.MoveTo(GameObject.Find(obj), iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        } // end move_path (string str, path_name ,t)


        /// <summary>
        /// Reads ob2's position once, at call time. If ob2 moves afterwards, the tween still ends
        /// at that earlier spot.
        /// </summary>
        public static void move_to(GameObject ob, GameObject ob2, float t)
        {
            iTween.MoveTo(ob, iTween.Hash("position", ob2.gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }

        /// <summary>
        /// Both names are looked up with Find, and the second one is dereferenced, so a missing ob2
        /// throws.
        /// </summary>
        public static void move_to(string ob, string ob2, float t)
        {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("position", GameObject.Find(ob2).gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }



        /// <summary>
        /// Springs the object to y 1 over 1 second, waits 2 seconds from the start (about 1 second
        /// at rest), then springs it to y 4. It must be run with StartCoroutine.
        /// </summary>
        public static IEnumerator call_out_fun(GameObject obj)
        {
            iTween.MoveTo(obj, iTween.Hash("y", 1f, "easetype", iTween.EaseType.spring, "time", 1f));
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(obj, iTween.Hash("y", 4f, "easetype", iTween.EaseType.spring, "time", 1f));
        }


    } // end class 

} // end elnerex Namespace 
