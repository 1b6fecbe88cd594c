/*
 * Runs a three-card carousel in which this card, animObj1 and animObj2 are siblings and sibling
 * index 2 is the top card. leftMove on a lower card picks a turn direction, loads matching
 * animator controllers from Resources for all three cards and enables their animators; onAnimComp
 * then sends the top card to index 0. leftMove on the top card shows the loading screen, sets
 * SwipeSimpleCS.bikeType by name and loads scene 2. LateUpdate hides a help text after two seconds
 * or once its card leaves the top.
 */
using UnityEngine;

public class MenuDragSR : MonoBehaviour {
	
	private Animator animator;
	private Animator animator2;
	private Animator animator3;
	public GameObject animObj1;
	public GameObject animObj2;
	/// <summary>
	/// Static, so all instances share the last direction; Awake resets both, and leftMove keeps the
	/// previous value when none of its cases match.
	/// </summary>
	public static bool isLeft;
	public static bool isRight;
	public GameObject helptext1;
	public GameObject helptext2;
	/// <summary>
	/// Seconds the help text has been shown; both help checks share it, but each object matches at
	/// most one of the two names.
	/// </summary>
	private float counter;
	void Awake()
	{
		isLeft = false;
		isRight = false;
		
	}
	
	void Start () {
		animator = gameObject.GetComponent<Animator>();
		animator2 = animObj1.GetComponent<Animator>();
		animator3 = animObj2.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void LateUpdate()
	{
		
		if(helptext1!=null)
		{
			if (helptext1.activeSelf && gameObject.name=="CARBLUE")
			{
				counter +=Time.deltaTime;
				if(counter>=2.0f)
				{
					counter=0.0f;
					helptext1.SetActive(false);
				}
				
			}
		}
		if(helptext2!=null)
		{
			if (helptext2.activeSelf && gameObject.name=="CARYELLOW")
			{
				counter +=Time.deltaTime;
				if(counter>=2.0f)
				{
					counter=0.0f;
					helptext2.SetActive(false);
				}
			}

		}
		
		if(helptext1!=null )
		{
			if (helptext1.activeSelf && gameObject.name=="CARBLUE")
			{
				// Help text also hides as soon as its card leaves the top position, without
				// waiting for the timer, and the timer resets for the next time it shows.
				if(transform.GetSiblingIndex()!=2)
				{
						counter=0.0f;
						helptext1.SetActive(false);
				}
			}
		}
		if(helptext2!=null)
		{
			if (helptext2.activeSelf && gameObject.name=="CARYELLOW")
			{
				if(transform.GetSiblingIndex()!=2)
				{
					counter=0.0f;
					helptext2.SetActive(false);
				}
			}}
		
	}
	
	
	public void onAnimComp()
	{
		// Only the first card found at index 2 moves to index 0, with this one checked first; the
		// others shift up one, so the card that was at index 1 becomes the top.
		if(transform.GetSiblingIndex()==2)
		{
			transform.SetSiblingIndex(0);
		}
		else if(animObj1.transform.GetSiblingIndex()==2)
		{
			animObj1.transform.SetSiblingIndex(0);
		}
		else if(animObj2.transform.GetSiblingIndex()==2)
		{
			animObj2.transform.SetSiblingIndex(0);
		}
	}
	
	public void leftMove()
	{
		
		if(transform.GetSiblingIndex()!=2)
		{
			// Example: at index 0 with Button3 or Button2 the card moves to index 1 and turns
			// left; at index 1 with Button1 or Button4, or at index 0 with Button, it turns right.
			if(transform.GetSiblingIndex()==0 && animator.runtimeAnimatorController.name=="Button3")
			{
				transform.SetSiblingIndex(1);
				isLeft = true;
				isRight = false;
			}
			else if(transform.GetSiblingIndex()==0 && animator.runtimeAnimatorController.name=="Button2")
			{
				transform.SetSiblingIndex(1);
				isLeft = true;
				isRight = false;
			}
			else if(transform.GetSiblingIndex()==1 && animator.runtimeAnimatorController.name=="Button1")
			{
				isLeft = false;
				isRight = true;
			}
			else if(transform.GetSiblingIndex()==0 && animator.runtimeAnimatorController.name=="Button")
			{
				transform.SetSiblingIndex(1);
				isRight = true;
				isLeft = false;
			}
			else if(transform.GetSiblingIndex()==1 && animator.runtimeAnimatorController.name=="Button4")
			{
				isRight = true;
				isLeft = false;
			}
			
			
			if(isLeft)
			{
				// This card gets Button1; any other card at index 2 gets Button and one at index 0
				// gets Button2, while a card at index 1 keeps its controller.
				animator.runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;
				
				if(animObj1.transform.GetSiblingIndex()==2)
					animator2.runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
				else if(animObj1.transform.GetSiblingIndex()==0)
					animator2.runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
				
				if(animObj2.transform.GetSiblingIndex()==2)
					animator3.runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
				else if(animObj2.transform.GetSiblingIndex()==0)
					animator3.runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
			}
			else if(isRight)
			{
				animator.runtimeAnimatorController = Resources.Load("Button4") as RuntimeAnimatorController;
				if(animObj1.transform.GetSiblingIndex()==2)
					animator2.runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
				else if(animObj1.transform.GetSiblingIndex()==0)
					animator2.runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
				
				if(animObj2.transform.GetSiblingIndex()==2)
					animator3.runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
				else if(animObj2.transform.GetSiblingIndex()==0)
					animator3.runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
			}
			
			
			animator.enabled=true;
			animator2.enabled=true;
			animator3.enabled=true;
			
		}
		
		else  if(gameObject.name=="CARRED")
		{
			// On the top card, CARRED, CARBLUE and CARYELLOW set bikeType 1, 2 and 3 before
			// loading build index 2; other names do nothing.
			LoadingScreen46.show();
			SwipeSimpleCS.bikeType =1;
			Application.LoadLevel(2);
		}
		
		else  if(gameObject.name=="CARBLUE" )
		{
			LoadingScreen46.show();
			SwipeSimpleCS.bikeType =2;
			Application.LoadLevel(2);
		}
		
		else  if(gameObject.name=="CARYELLOW" )
		{
			LoadingScreen46.show();
			SwipeSimpleCS.bikeType =3;
			Application.LoadLevel(2);
		}
		
		
	}
	
	
}
