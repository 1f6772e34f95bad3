/*
 * Runs a timed intro sequence for one level scene. Start caches a SWS.splineMove component from
 * each of 49 cup objects and an Animator from each of 15 animation objects. The first Update
 * schedules delay three seconds later, which switches those Animators off and shows the playfalse
 * object. The public play method, presumably hooked to that object's button, enables every cached
 * splineMove, hides playfalse and chains wait and delaymsg to flash Msg for one second. Start must
 * run before delay or play, because both dereference the cached components.
 */
using UnityEngine;

public class playgame : MonoBehaviour {
	/// <summary>
	/// Filled only in Start, from the matching public cupN object (cup from cup1, cup02 from cup2
	/// and so on); play enables them all together.
	/// </summary>
	private SWS.splineMove cup;
	private SWS.splineMove cup02;
	private SWS.splineMove cup03;
	private SWS.splineMove cup04;
	private SWS.splineMove cup05;
	private SWS.splineMove cup06;
	private SWS.splineMove cup07;
	private SWS.splineMove cup08;
	private SWS.splineMove cup09;
	private SWS.splineMove CUP10;
	private SWS.splineMove CUP11;
	private SWS.splineMove CUP12;
	private SWS.splineMove CUP13;
	private SWS.splineMove CUP14;
	private SWS.splineMove CUP15;
	private SWS.splineMove CUP16;
	private SWS.splineMove CUP17;
	private SWS.splineMove CUP18;
	private SWS.splineMove CUP19;
	private SWS.splineMove CUP20;
	private SWS.splineMove CUP21;
	private SWS.splineMove CUP22;
	private SWS.splineMove CUP23;
	private SWS.splineMove CUP24;
	private SWS.splineMove CUP25;
	private SWS.splineMove CUP26;
	private SWS.splineMove CUP27;
	private SWS.splineMove CUP28;
	private SWS.splineMove CUP29;
	private SWS.splineMove CUP30;
	private SWS.splineMove CUP31;
	private SWS.splineMove CUP32;
	private SWS.splineMove CUP33;
	private SWS.splineMove CUP34;
	private SWS.splineMove CUP35;
	private SWS.splineMove CUP36;
	private SWS.splineMove CUP37;
	private SWS.splineMove CUP38;
	private SWS.splineMove CUP39;
	private SWS.splineMove CUP40;
	private SWS.splineMove CUP41;
	private SWS.splineMove CUP42;
	private SWS.splineMove CUP43;
	private SWS.splineMove CUP44;
	private SWS.splineMove CUP45;
	private SWS.splineMove CUP46;
	private SWS.splineMove CUP47;
	private SWS.splineMove CUP48;
	private SWS.splineMove CUP49;
	/// <summary>
	/// Each trN is cached from animationN in Start (tr from anim) and disabled as a group by delay.
	/// </summary>
	private Animator tr16;
	private Animator tr15;
	private Animator tr14;
	private Animator tr13;
	private Animator tr12;
	private Animator tr11;
	private Animator tr10;
	private Animator tr9;
	private Animator tr8;
	private Animator tr7;
	private Animator tr6;
	private Animator tr5;
	private Animator tr4;
	private Animator tr3;
	private Animator tr2;
	private Animator tr;

	/// <summary>
	/// Shown one second before hidden again: wait turns it on two seconds after play, and delaymsg
	/// turns it off one second later.
	/// </summary>
	public GameObject Msg;

	/// <summary>
	/// Each must carry a SWS.splineMove component; if one lacks it, GetComponent yields null and
	/// play throws when it sets enabled.
	/// </summary>
	public  GameObject cup1;
	public GameObject cup2;
	public GameObject cup3;
	public GameObject cup4;
	public GameObject cup5;
	public GameObject cup6;
	public GameObject cup7;
	public GameObject cup8;
	public GameObject cup9;
	public GameObject cup10;
	public GameObject cup11;
	public GameObject cup12;
	public GameObject cup13;
	public GameObject cup14;
	public GameObject cup15;
	public GameObject cup16;
	public GameObject cup17;
	public GameObject cup18;
	public GameObject cup19;
	public GameObject cup20;
	public GameObject cup21;
	public GameObject cup22;
	public GameObject cup23;
	public GameObject cup24;
	public GameObject cup25;
	public GameObject cup26;
	public GameObject cup27;
	public GameObject cup28;
	public GameObject cup29;
	public GameObject cup30;
	public GameObject cup31;
	public GameObject cup32;
	public GameObject cup33;
	public GameObject cup34;
	public GameObject cup35;
	public GameObject cup36;
	public GameObject cup37;
	public GameObject cup38;
	public GameObject cup39;
	public GameObject cup40;
	public GameObject cup41;
	public GameObject cup42;
	public GameObject cup43;
	public GameObject cup44;
	public GameObject cup45;
	public GameObject cup46;
	public GameObject cup47;
	public GameObject cup48;
	public GameObject cup49;


	/// <summary>
	/// Shown by delay once the intro animations are frozen and hidden again by play, so it is
	/// visible only between those two calls.
	/// </summary>
	public GameObject playfalse;
	public GameObject anim;
	public GameObject animation2;
	public GameObject animation3;
	public GameObject animation4;
	public GameObject animation5;

	public GameObject animation6;
	public GameObject animation7;
	public GameObject animation8;
	public GameObject animation9;
	public GameObject animation10;
	public GameObject animation11;
	public GameObject animation12;
	public GameObject animation13;
	public GameObject animation14;
	public GameObject animation15;
	/// <summary>
	/// Starts true so the first Update schedules delay; it is then cleared, so later frames
	/// schedule nothing more.
	/// </summary>
	private bool gone=true;


	// Use this for initialization
	void Start () {

		// Invoke delays run on scaled time, so if timeScale were left at 0 the three-second delay
		// and the later waits would never elapse.
		Time.timeScale = 1;


		// Components are fetched once here rather than in play, so each later call reuses these
		// references.
		cup=cup1.GetComponent<SWS.splineMove>();
		cup02= cup2.GetComponent<SWS.splineMove>();
		cup03= cup3.GetComponent<SWS.splineMove>();
		tr =anim.GetComponent<Animator>();
		cup04= cup4.GetComponent<SWS.splineMove>();
		cup05= cup5.GetComponent<SWS.splineMove>();
		cup06= cup6.GetComponent<SWS.splineMove>();
		tr2 =animation2.GetComponent<Animator>();
		cup07= cup7.GetComponent<SWS.splineMove>();
		cup08= cup8.GetComponent<SWS.splineMove>();
		cup09= cup9.GetComponent<SWS.splineMove>();
		tr3 =animation3.GetComponent<Animator>();
		CUP10= cup10.GetComponent<SWS.splineMove>();
		CUP11= cup11.GetComponent<SWS.splineMove>();
		CUP12= cup12.GetComponent<SWS.splineMove>();
		tr4 =animation4.GetComponent<Animator>();
		CUP13= cup13.GetComponent<SWS.splineMove>();
		CUP14= cup14.GetComponent<SWS.splineMove>();
		CUP15= cup15.GetComponent<SWS.splineMove>();
		tr5 =animation5.GetComponent<Animator>();
		CUP16= cup16.GetComponent<SWS.splineMove>();
		CUP17= cup17.GetComponent<SWS.splineMove>();
		CUP18= cup18.GetComponent<SWS.splineMove>();
		CUP19= cup19.GetComponent<SWS.splineMove>();
		tr6 =animation6.GetComponent<Animator>();
		CUP20= cup20.GetComponent<SWS.splineMove>();
		CUP21= cup21.GetComponent<SWS.splineMove>();
		CUP22= cup22.GetComponent<SWS.splineMove>();
		CUP23= cup23.GetComponent<SWS.splineMove>();
		tr7 =animation7.GetComponent<Animator>();
		CUP24= cup24.GetComponent<SWS.splineMove>();
		CUP25= cup25.GetComponent<SWS.splineMove>();
		CUP26= cup26.GetComponent<SWS.splineMove>();
		CUP27= cup27.GetComponent<SWS.splineMove>();
		tr8 =animation8.GetComponent<Animator>();
		CUP28= cup28.GetComponent<SWS.splineMove>();
		CUP29= cup29.GetComponent<SWS.splineMove>();
		CUP30= cup30.GetComponent<SWS.splineMove>();
		CUP31= cup31.GetComponent<SWS.splineMove>();
		tr9 =animation9.GetComponent<Animator>();
		CUP32= cup32.GetComponent<SWS.splineMove>();
		CUP33= cup33.GetComponent<SWS.splineMove>();
		CUP34= cup34.GetComponent<SWS.splineMove>();
		tr10 =animation10.GetComponent<Animator>();
		CUP35= cup35.GetComponent<SWS.splineMove>();
		CUP36= cup36.GetComponent<SWS.splineMove>();
		CUP37= cup37.GetComponent<SWS.splineMove>();
		tr11 =animation11.GetComponent<Animator>();
		CUP38= cup38.GetComponent<SWS.splineMove>();
		CUP39= cup39.GetComponent<SWS.splineMove>();
		CUP40= cup40.GetComponent<SWS.splineMove>();
		tr12 =animation12.GetComponent<Animator>();
		CUP41= cup41.GetComponent<SWS.splineMove>();
		CUP42= cup42.GetComponent<SWS.splineMove>();
		CUP43= cup43.GetComponent<SWS.splineMove>();
		tr13 =animation13.GetComponent<Animator>();
		CUP44= cup44.GetComponent<SWS.splineMove>();
		CUP45= cup45.GetComponent<SWS.splineMove>();
		CUP46= cup46.GetComponent<SWS.splineMove>();
		tr14 =animation14.GetComponent<Animator>();

		// cup47 to cup49 follow the same pattern; with no animation16 fetched, tr15 is the last
		// Animator delay can disable.
		CUP47= cup47.GetComponent<SWS.splineMove>();
		CUP48= cup48.GetComponent<SWS.splineMove>();
		CUP49= cup49.GetComponent<SWS.splineMove>();
		tr15 =animation15.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Update itself does no timing; it only starts the one Invoke. For example, a scene loaded
		// at t = 0 reaches delay at about t = 3 seconds.
		if (gone == true) {
			Invoke ("delay", 3f);
			gone=false;

		}
	}
	/// <summary>
	/// Calling this twice re-enables components that are already on and queues a second wait, so
	/// Msg would flash twice.
	/// </summary>
	public  void  play()
	{

		// Enabling the component is the only step this script takes to start each cup on its path;
		// it never disables them again.
		cup.enabled = true;
		cup02.enabled = true;
		cup03.enabled = true;
		cup04.enabled = true;
		cup05.enabled = true;
		cup06.enabled = true;
		cup07.enabled = true;
		cup08.enabled = true;
		cup09.enabled = true;
		CUP10.enabled = true;
		CUP11.enabled = true;
		CUP12.enabled = true;
		CUP13.enabled = true;
		CUP14.enabled = true;
		CUP15.enabled = true;
		CUP16.enabled = true;
		CUP17.enabled = true;
		CUP18.enabled = true;
		CUP19.enabled = true;
		CUP20.enabled = true;
		CUP21.enabled = true;
		CUP22.enabled = true;
		CUP23.enabled = true;
		CUP24.enabled = true;
		CUP25.enabled = true;
		CUP26.enabled = true;
		CUP27.enabled = true;
		CUP28.enabled = true;
		CUP29.enabled = true;
		CUP30.enabled = true;
		CUP31.enabled = true;
		CUP32.enabled = true;
		CUP33.enabled = true;
		CUP34.enabled = true;
		CUP35.enabled = true;
		CUP36.enabled = true;
		CUP37.enabled = true;
		CUP38.enabled = true;
		CUP39.enabled = true;
		CUP40.enabled = true;
		CUP41.enabled = true;
		CUP42.enabled = true;
		CUP43.enabled = true;
		CUP44.enabled = true;
		CUP45.enabled = true;
		CUP46.enabled = true;
		CUP47.enabled = true;
		CUP48.enabled = true;
		CUP49.enabled = true;
		// Hiding the trigger object right away keeps the player from pressing it again while the
		// cups move.
		playfalse.SetActive (false);
		// The method is named by string, so renaming wait breaks the call without a compile error.
		Invoke ("wait", 2f);

	}

	/// <summary>
	/// With the Animators disabled, the animated objects stop updating and keep whatever pose they
	/// had reached after three seconds.
	/// </summary>
	void delay()

	{
		tr.enabled =false;
		tr2.enabled =false;
		tr3.enabled =false;
		tr4.enabled =false;
		tr5.enabled =false;
		tr6.enabled =false;
		tr7.enabled =false;
		tr8.enabled =false;
		tr9.enabled =false;
		tr10.enabled =false;
		tr11.enabled =false;
		tr12.enabled =false;
		tr13.enabled =false;
		tr14.enabled =false;
		tr15.enabled =false;
		// Showing playfalse only after the freeze keeps play from being reached while the intro
		// animations are still running.
		playfalse.SetActive (true);

	}
	/// <summary>
	/// For a click at time T, Msg appears at T + 2 seconds and hides at T + 3.
	/// </summary>
	void wait()
	{
		Msg.SetActive (true);
		// Named by string like the other Invoke calls, so delaymsg must keep that exact name.
		Invoke ("delaymsg", 1f);
	}
	/// <summary>
	/// Only hides Msg; it schedules nothing further, so the sequence ends here.
	/// </summary>
	void delaymsg()
	{
		Msg.SetActive (false);

	}

	}
