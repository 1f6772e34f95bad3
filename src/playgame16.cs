/*
 * Drives a timed cup round. Start caches the splineMove of thirty cup objects and the Animator of
 * ten animation objects. The first Update schedules delay three seconds later, which stops every
 * Animator and shows playfalse. The public play method then turns on all thirty splineMove
 * components, hides playfalse and, two seconds on, shows Msg for one second. Start must run before
 * delay or play, because both use the cached fields.
 */
using UnityEngine;
using SWS; 
using Heyzap;


public class playgame16 : MonoBehaviour{
/// <summary>
/// Cup movers come in groups of three per Animator, for example CUP50 to CUP52 with tr16 and CUP77
/// to CUP79 with tr25. Start fills them from the matching cupNN objects.
/// </summary>
splineMove CUP50, CUP51, CUP52;
Animator tr16;
 
splineMove CUP53, CUP54, CUP55;
Animator tr17;
 
splineMove CUP56, CUP57, CUP58;
Animator tr18;
 
splineMove CUP59, CUP60, CUP61;
Animator tr19;
 
splineMove CUP62, CUP63, CUP64;
Animator tr20;
 
splineMove CUP65, CUP66, CUP67;
Animator tr21;
 
splineMove CUP68, CUP69, CUP70;
Animator tr22;
 
splineMove CUP71, CUP72, CUP73;
Animator tr23;
 
splineMove CUP74, CUP75, CUP76;
Animator tr24;
 
splineMove CUP77, CUP78, CUP79;
Animator tr25;

	public GameObject Msg;
	public GameObject cup50;
	public GameObject cup51;
	public GameObject cup52;
	public GameObject cup53;
	public GameObject cup54;
	public GameObject cup55;
	public GameObject cup56;
	public GameObject cup57;
	public GameObject cup58;
	public GameObject cup59;
	public GameObject cup60;
	public GameObject cup61;
	public GameObject cup62;
	public GameObject cup63;
	public GameObject cup64;
	public GameObject cup65;
	public GameObject cup66;
	public GameObject cup67;
	public GameObject cup68;
	public GameObject cup69;
	public GameObject cup70;
	public GameObject cup71;
	public GameObject cup72;
	public GameObject cup73;
	public GameObject cup74;
	public GameObject cup75;
	public GameObject cup76;
	public GameObject cup77;
	public GameObject cup78;
	public GameObject cup79;
	/// <summary>
	/// Stays visible only from the moment delay runs until play hides it again.
	/// </summary>
	public GameObject playfalse;
 
	/// <summary>
	/// Supply the Animators tr16 to tr25, which delay switches off.
	/// </summary>
	public GameObject animation16;
	public GameObject animation17;
	public GameObject animation18;
	public GameObject animation19;
	public GameObject animation20;
	public GameObject animation21;
	public GameObject animation22;
	public GameObject animation23;
	public GameObject animation24;
	public GameObject animation25;



	/// <summary>
	/// If a referenced object lacks the requested component, GetComponent leaves that field null,
	/// and play or delay then throws when it sets enabled on it.
	/// </summary>
	void Start(){ 


	CUP50 = cup50.GetComponent<splineMove> ();
	CUP51 = cup51.GetComponent<splineMove> ();
	CUP52 = cup52.GetComponent<splineMove> ();
	tr16 = animation16.GetComponent <Animator> ();
 

	CUP53 = cup53.GetComponent<splineMove> ();
	CUP54 = cup54.GetComponent<splineMove> ();
	CUP55 = cup55.GetComponent<splineMove> ();
	tr17 = animation17.GetComponent <Animator> ();
 
	CUP56 = cup56.GetComponent<splineMove> ();
	CUP57 = cup57.GetComponent<splineMove> ();
	CUP58 = cup58.GetComponent<splineMove> ();
	tr18 = animation18.GetComponent <Animator> ();
 
	CUP59 = cup59.GetComponent<splineMove> ();
	CUP60 = cup60.GetComponent<splineMove> ();
	CUP61 = cup61.GetComponent<splineMove> ();
	tr19 = animation19.GetComponent <Animator> ();
 
	CUP62 = cup62.GetComponent<splineMove> ();
	CUP63 = cup63.GetComponent<splineMove> ();
	CUP64 = cup64.GetComponent<splineMove> ();
	tr20 = animation20.GetComponent <Animator> ();
 
	CUP65 = cup65.GetComponent<splineMove> ();
	CUP66 = cup66.GetComponent<splineMove> ();
	CUP67 = cup67.GetComponent<splineMove> ();
	tr21 = animation21.GetComponent <Animator> ();
 
	CUP68 = cup68.GetComponent<splineMove> ();
	CUP69 = cup69.GetComponent<splineMove> ();
	CUP70 = cup70.GetComponent<splineMove> ();
	tr22 = animation22.GetComponent <Animator> ();
 
	CUP71 = cup71.GetComponent<splineMove> ();
	CUP72 = cup72.GetComponent<splineMove> ();
	CUP73 = cup73.GetComponent<splineMove> ();
	tr23 = animation23.GetComponent <Animator> ();
 
	CUP74 = cup74.GetComponent<splineMove> ();
	CUP75 = cup75.GetComponent<splineMove> ();
	CUP76 = cup76.GetComponent<splineMove> ();
	tr24 = animation24.GetComponent <Animator> ();
 
	CUP77 = cup77.GetComponent<splineMove> ();
	CUP78 = cup78.GetComponent<splineMove> ();
	CUP79 = cup79.GetComponent<splineMove> ();
	tr25 = animation25.GetComponent <Animator> ();
	}

	
		
	/// <summary>
	/// Starts true, so the first Update schedules delay once and clears the flag. Every later frame
	/// does nothing.
	/// </summary>
	bool gone = true;
	void Update(){

		if (gone) {
						Invoke ("delay", 3f);
			gone = false;
				}
	}

	/// <summary>
	/// Public entry point, not called anywhere in this class. It assumes Start has already cached
	/// all thirty cup movers.
	/// </summary>
	public void play()
	{
		CUP50.enabled = true;
		CUP51.enabled = true;
		CUP52.enabled = true;
		
		
		CUP53.enabled = true;
		CUP54.enabled = true;
		CUP55.enabled = true;
		
		
		CUP56.enabled = true;
		CUP57.enabled = true;
		CUP58.enabled = true;
	
		
		CUP59.enabled = true;
		CUP60.enabled = true;
		CUP61.enabled = true;
		
		
		CUP62.enabled = true;
		CUP63.enabled = true;
		CUP64.enabled = true;
		
		
		CUP65.enabled = true;
		CUP66.enabled = true;
		CUP67.enabled = true;
		
		CUP68.enabled = true;
		CUP69.enabled = true;
		CUP70.enabled = true;
		
		CUP71.enabled = true;
		CUP72.enabled = true;
		CUP73.enabled = true;
		
		CUP74.enabled = true;
		CUP75.enabled = true;
		CUP76.enabled = true;
		
		
		CUP77.enabled = true;
		CUP78.enabled = true;
		CUP79.enabled = true;
		
		
		playfalse.SetActive(false);
		
		 
		// Timeline, for example: play at time t shows Msg at t+2 through wait, and delaymsg hides
		// it at t+3.
		Invoke("wait",2f);
		
		
	}
	/// <summary>
	/// Runs three seconds after the first Update. Switching the Animators off leaves each one where
	/// it stopped before playfalse is revealed.
	/// </summary>
	void delay()
	{

		tr16.enabled = false;
		tr17.enabled = false;
		tr18.enabled = false;
		tr19.enabled = false;
		tr20.enabled = false;
		tr21.enabled = false;
		tr22.enabled = false;
		tr23.enabled = false;
		tr24.enabled = false;
		tr25.enabled = false;
		playfalse.SetActive(true);
	}
	
	void wait()
	{
		
		Msg.SetActive(true);
		// Msg is hidden again one second after wait showed it.
		Invoke("delaymsg",1f);
		
	}
	void delaymsg()
	{
		Msg.SetActive(false);
	}
    	
	
}
