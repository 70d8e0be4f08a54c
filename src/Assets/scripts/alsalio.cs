/*
 * Static helpers look up a scene object by name with GameObject.Find, then toggle one of its
 * components, set a property, or start an iTween movement, scale, rotation or shake. Most methods
 * repeat the lookup on every call, while a few overloads take a GameObject and skip it.
 * GameObject.Find returns null when no active object has the name, and GetComponent returns null
 * when the component is absent. In either case, helpers that use the result throw a
 * NullReferenceException.
 */
using UnityEngine;

using UnityEngine.UI;



namespace alsalio_namespace

{
	public class alsalio : MonoBehaviour 

	{

		public static void enable_animator(string anim)

		{

			GameObject.Find(anim).GetComponent<Animator> ().enabled=true;

		}

		public static void disable_animator(string anim)

		{

			GameObject.Find(anim).GetComponent<Animator> ().enabled=false;

		}

		public static void indicator_movement_y(string indicator)

		{

			// Targets the current world y plus 0.2 with a ping-pong loop, so an object at y 1.0
			// keeps moving between 1.0 and 1.2 at speed 0.5.
			iTween.MoveTo (GameObject.Find (indicator), iTween.Hash ("y",GameObject.Find(indicator).transform.position.y+0.2f, "speed",0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}

		public static void indicator_movement_x(string indicator)

		{

			iTween.MoveTo (GameObject.Find (indicator), iTween.Hash ("X",GameObject.Find(indicator).transform.position.x+0.2f, "speed",0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}
		public static void indicator_movement_xy(string indicator, float x, float y, float speed)
		{
			
			// Uses speed rather than time, so each leg of the ping-pong takes longer the farther x
			// and y lie from the starting point.
			iTween.MoveTo (GameObject.Find (indicator), iTween.Hash ("X",x, "y",y, "speed",speed, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}

		public static void disable_Rnderer(string obj)

		{

			GameObject.Find (obj).GetComponent<SpriteRenderer> ().enabled = false;

		}

		public static void enable_Rnderer(string obj)

		{

			GameObject.Find (obj).GetComponent<SpriteRenderer> ().enabled = true;

		}
		public static void enable_button(string obj)
		{

			GameObject.Find (obj).GetComponent<tk2dButton> ().enabled = true;

		}

		public static void disable_button(string obj)

		{

			GameObject.Find (obj).GetComponent<tk2dButton> ().enabled = false;


		}

		public static void disable_boxcollider(string obj)

		{

			GameObject.Find (obj).GetComponent<BoxCollider> ().enabled = false;

		}

		public static void enable_boxcollider(string obj)

		{

			GameObject.Find (obj).GetComponent<BoxCollider> ().enabled = true;

		}

		public static void HorizontalItween(string name,float pos,float time)

		{

			// With no islocal key, pos is a world x coordinate; the GameObject overload below does
			// the same without a name lookup.
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", pos, "time", time, "easetype", iTween.EaseType.linear));

		}

		public static void HorizontalItween(GameObject obj,float pos,float time)

		{

			iTween.MoveTo (obj, iTween.Hash ("x", pos, "time", time, "easetype", iTween.EaseType.linear));

		}

		public static void HorizontalItween_bounce(string name,float pos)

		{

			// Without a time key, the bounce uses iTween's default duration.
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", pos, "easetype", iTween.EaseType.easeOutBounce));

		}

		public static void VerticalItween(string name,float pos,float time)

		{

			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("y", pos, "time", time, "easetype", iTween.EaseType.linear));

		}

		public static void VerticalItween_bounce(string name,float pos)

		{

			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("y", pos, "easetype", iTween.EaseType.easeOutBounce));

		}

		public static void HorizontalItweenLooped(string name,float  pos,float speed)

		{

			// LoopType.loop jumps back to the start after each pass, whereas the indicator helpers
			// above reverse direction.
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", pos,"speed",speed, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		}

		public static void PathItween(string name,string path,float time)

		{

			// Moves along the iTweenPath registered under the given path name over time seconds.
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("path",iTweenPath.GetPath(path) ,"time",time, "easetype", iTween.EaseType.linear));

		}
		
		public static void ItweenXY(string name,float x,float y,float time)
		{

			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x",x ,"y",y, "time",time, "easetype", iTween.EaseType.linear));

		}

		public static void ItweenXY(GameObject obj,float x,float y,float time)
		{

			iTween.MoveTo (obj, iTween.Hash ("x",x ,"y",y, "time",time, "easetype", iTween.EaseType.linear));

		}

		public static void change_Parent(string child,string parent)
		{


			// Assigning transform.parent keeps the child's world position, so the object does not
			// jump when reparented.
			GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;


		}


		public static void change_Parent(GameObject obj,string parent)
		{


				obj.transform.parent = GameObject.Find (parent).transform;


		}

		public static void change_Layer(string child,int layer)
		{

			
			// Sets the sprite's sortingOrder, not the GameObject layer; higher values draw over
			// lower ones in the same sorting layer.
			GameObject.Find (child).GetComponent<SpriteRenderer> ().sortingOrder = layer;


		}

		public static void ItweenSizeIncrease_xy(string name,float size,float time)
		{

			// Sets absolute scale, so size 2 makes x and y both 2 whatever their current values.
			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("x",size ,"y",size, "time",time, "easetype", iTween.EaseType.linear));

		}

		public static void tyre_rotation(string tyre_name,float speed,float rot)
		{

			// RotateBy treats rot as revolutions, so rot 1 turns the object a full 360 degrees
			// about z at the given speed.
			iTween.RotateBy (GameObject.Find (tyre_name), iTween.Hash ("z", rot, "speed",speed , "easetype", iTween.EaseType.linear));

		}

		public static void ItweenSizeIncrease_y(string name,float size,float time)
		{

			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("y",size , "time",time, "easetype", iTween.EaseType.linear));

		}
		public static void ItweenSizeIncrease_x(string name,float size,float time)
		{

			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("x",size , "time",time, "easetype", iTween.EaseType.linear));

		}

		public static void rotation(string name,float pos,float time)

		{

			// Rotates to an absolute z angle in degrees; RotateTo below does the same.
			iTween.RotateTo (GameObject.Find (name), iTween.Hash ("z", pos, "time", time, "easetype", iTween.EaseType.linear));

		}
		public static void flipX(string name)
		{

			
			// Only sets the flip; nothing in this class clears it again.
			GameObject.Find (name).GetComponent<SpriteRenderer> ().flipX = true;

		}
		public static void flipY(string name)
		{

			
			GameObject.Find (name).GetComponent<SpriteRenderer> ().flipY = true;

		}


		public static void RotateTo(string name,float pos,float time)
		{

			iTween.RotateTo (GameObject.Find (name), iTween.Hash ("z", pos, "time", time, "easetype", iTween.EaseType.linear));

		}
		public static void nextItween(float pos)

		{

			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", pos, "easetype", iTween.EaseType.easeOutBounce));

		}

		public static void enable_gravity(string name)

		{

			GameObject.Find (name).GetComponent<Rigidbody> ().useGravity = true;

		}

		public static void AddDrag(string name)

		{

			// AddComponent attaches a new Drag on each call, and DestroyDrag removes the first
			// Drag that GetComponent finds.
			GameObject.Find (name).AddComponent<Drag> ();


		}

		public static void DestroyDrag(GameObject obj)

		{

			// Object.Destroy removes the component at the end of the current frame, not
			// immediately.
			Object.Destroy(obj.GetComponent <Drag> ());


		}
		public static void DestroyBoxCollider(GameObject obj)

		{

			Object.Destroy(obj.GetComponent <BoxCollider> ());


		}
		public static void play_sound(string name)

		{

			GameObject.Find (name).GetComponent<AudioSource> ().Play ();

		}

		public static void stop_sound(string name)

		{

			GameObject.Find (name).GetComponent<AudioSource> ().Stop ();

		}

		public static void play_particle(string name)

		{

			GameObject.Find (name).GetComponent<ParticleSystem> ().Play ();


		}

		public static void stop_particle(string name)

		{

			GameObject.Find (name).GetComponent<ParticleSystem> ().Stop ();


		}


		public static void zero_fill_amount(string name)

		{

			// fillAmount only changes what is drawn when the Image uses the Filled type; 0 hides
			// it and 1 shows it fully.
			GameObject.Find (name).GetComponent<Image> ().fillAmount=0f;

		}

	
		public static void one_fill_amount(string name)

		{

			GameObject.Find (name).GetComponent<Image> ().fillAmount=1f;

		}
		public static void sprite_color(string name, float a, float d)

		{

			// a is used for red, green and blue alike, giving a grey tint; for example, a 0.5 and
			// d 1 draw the sprite at half brightness and fully opaque.
			GameObject.Find (name).GetComponent<SpriteRenderer> ().color = new Color (a, a, a, d);

		}

		public static void change_color(string name,Color32 color_)

		{

			GameObject.Find (name).GetComponent<SpriteRenderer> ().color = color_;

		}

		public static void change_sprite(string name ,Sprite sp)

		{

			GameObject.Find (name).GetComponent<SpriteRenderer> ().sprite = sp;

		}



		public static void Set_Position(GameObject obj, float x,float y ,float z)

		{

			obj.transform.position=new Vector3(x,y,z);

		}
		public static void Set_Position(string name, float x,float y ,float z)

		{

			GameObject.Find(name).transform.position=new Vector3(x,y,z);

		}

		public static void Shake_Rotation(string name,float rot)

		{

			// Without a time key, each shake lasts iTween's default duration, and the loop repeats
			// it indefinitely.
			iTween.ShakeRotation(GameObject.Find(name),iTween.Hash("z",rot,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		}

		public static void compl_sound_particle()

		{

			play_sound ("button_sound");

			play_sound ("compl_sound");

			// Plays particle systems named c_1 through c_8; any one missing or inactive throws
			// partway through the loop.
			for (int k = 1; k <= 8; k++) {

				play_particle ("c_" + k);


			}

		}
	}
}
