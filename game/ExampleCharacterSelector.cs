/*
 * Lets a player pick one of eighteen vehicles and spend a stored currency total to unlock
 * seventeen of them, keeping all state in PlayerPrefs so it survives scene loads. Start reads the
 * stored total into a field, makes sure a chosen vehicle index exists, and activates that index's
 * selectedN object. Select is the single entry point taking a vehicle name. It either switches the
 * chosen index when the vehicle is already unlocked, or deducts that vehicle's cost and marks it
 * unlocked, or toggles a popup when the total is too low. The PlayerPrefs key PopUpOn acts as a
 * shared lock: Select does nothing unless it is 0, and Update clears it after a frame count once
 * it reaches 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Indexes follow one fixed offset throughout: vehicle k (UnlockedVehiclek, vehiclek locked,
/// unlockedparticlesk) is chosen as MakeActiveVehicle k+1 and shown by selected(k+1), while index 1
/// (selected1, PoliceCar1) has no lock, cost or particles at all.
/// </summary>
public class ExampleCharacterSelector : MonoBehaviour
{

	/// <summary>
	/// Working copy of the stored TotalZombieBrainsEarned value, loaded once in Start; every
	/// purchase in Select subtracts from this copy and then writes it back, so after a purchase the
	/// field and the stored key hold the same number.
	/// </summary>
	public int zombiebrainsearned1;
	/// <summary>
	/// Frame counter used only by Update while PopUpOn is 2; it is reset to 0 when it passes 20, so
	/// each countdown starts from zero.
	/// </summary>
	public int popuptimer1;

	/// <summary>
	/// One shared popup for every vehicle; any locked vehicle whose cost is not exceeded toggles
	/// this same object, so its content is not vehicle specific here.
	/// </summary>
	public GameObject vehiclepopup1;

	/// <summary>
	/// Exactly one of these eighteen objects is left active by each successful selection in Select,
	/// and Start activates the one matching the stored index; selected1 belongs to PoliceCar1 and
	/// selectedN to vehicle N-1 for N from 2 to 18.
	/// </summary>
	public GameObject selected1;
	public GameObject selected2;
	public GameObject selected3;
	public GameObject selected4;
	public GameObject selected5;
	public GameObject selected6;
	public GameObject selected7;
	public GameObject selected8;
	public GameObject selected9;
	public GameObject selected10;
	public GameObject selected11;
	public GameObject selected12;
	public GameObject selected13;
	public GameObject selected14;
	public GameObject selected15;
	public GameObject selected16;
	public GameObject selected17;
	public GameObject selected18;

	/// <summary>
	/// Played once per successful purchase through AudioSource.PlayClipAtPoint, which needs no
	/// AudioSource on this object.
	/// </summary>
	public AudioClip unlocksound1;

	/// <summary>
	/// Activated on purchase only; nothing in this class turns any of them off again, so each stays
	/// active for the rest of the scene once its vehicle is bought.
	/// </summary>
	public GameObject unlockedparticles1;
	public GameObject unlockedparticles2;
	public GameObject unlockedparticles3;
	public GameObject unlockedparticles4;
	public GameObject unlockedparticles5;
	public GameObject unlockedparticles6;
	public GameObject unlockedparticles7;
	public GameObject unlockedparticles8;
	public GameObject unlockedparticles9;
	public GameObject unlockedparticles10;
	public GameObject unlockedparticles11;
	public GameObject unlockedparticles12;
	public GameObject unlockedparticles13;
	public GameObject unlockedparticles14;
	public GameObject unlockedparticles15;
	public GameObject unlockedparticles16;
	public GameObject unlockedparticles17;

	/// <summary>
	/// Each of these is passed to iTween.ShakePosition when its vehicle is bought, giving a one
	/// second shake of 0.04 units on every axis as purchase feedback.
	/// </summary>
	public GameObject vehicle1locked;
	public GameObject vehicle2locked;
	public GameObject vehicle3locked;
	public GameObject vehicle4locked;
	public GameObject vehicle5locked;
	public GameObject vehicle6locked;
	public GameObject vehicle7locked;
	public GameObject vehicle8locked;
	public GameObject vehicle9locked;
	public GameObject vehicle10locked;
	public GameObject vehicle11locked;
	public GameObject vehicle12locked;
	public GameObject vehicle13locked;
	public GameObject vehicle14locked;
	public GameObject vehicle15locked;
	public GameObject vehicle16locked;
	public GameObject vehicle17locked;
	/// <summary>
	/// Unlock costs, all 200 by default and editable per vehicle in the Inspector since they are
	/// public serialized ints; Select compares with a strict greater than, so a cost of 200 needs a
	/// total of at least 201 to buy.
	/// </summary>
	public int Mixer1 = 200;
	public int OilTanker1 = 200;
	public int HotRod1 = 200;
	public int RedCar1 = 200;
	public int Ambulance1 = 200;
	public int Van1 = 200;
	public int Van2 = 200;
	public int DumperTruck1 = 200;
	public int DumperTruck2 = 200;
	public int Roller1 = 200;
	public int RedCar2 = 200;
	public int FireEngine1 = 200;
	public int Coach1 = 200;
	public int Digger1 = 200;
	public int BlueCar1 = 200;
	public int PoliceVan1 = 200;
	public int YellowCar1 = 200;

	/// <summary>
	/// Runs once when the scene starts and puts the chosen-vehicle marker and the popup lock into a
	/// known state before any Select call.
	/// </summary>
	void Start ()
	{
	// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with a total of 0 and
	// no vehicle can be bought until the total is earned elsewhere.
	zombiebrainsearned1 = PlayerPrefs.GetInt("TotalZombieBrainsEarned");
	
	// A stored index of 0 means no choice was ever saved, so it is replaced with 1, the vehicle
	// that needs no unlock; without this a fresh install would show no active marker.
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 0)
	{
		PlayerPrefs.SetInt("MakeActiveVehicle", 1);
	}
	
	// Only one of these eighteen tests can match a given value; a stored index outside 1 to 18
	// activates none, and the others are not deactivated here, so their starting state comes from
	// the scene.
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 1)
	{
		selected1.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 2)
	{
		selected2.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 3)
	{
		selected3.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 4)
	{
		selected4.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 5)
	{
		selected5.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 6)
	{
		selected6.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 7)
	{
		selected7.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 8)
	{
		selected8.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 9)
	{
		selected9.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 10)
	{
		selected10.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 11)
	{
		selected11.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 12)
	{
		selected12.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 13)
	{
		selected13.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 14)
	{
		selected14.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 15)
	{
		selected15.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 16)
	{
		selected16.SetActive(true);
	}
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 17)
	{
		selected17.SetActive(true);
	}
	
	if(PlayerPrefs.GetInt("MakeActiveVehicle") == 18)
	{
		selected18.SetActive(true);
	}
	
	// Clears the lock at scene start so a popup or purchase state saved from a previous scene
	// cannot leave every Select call blocked.
	PlayerPrefs.SetInt("PopUpOn" , 0);
	}
	
	/// <summary>
	/// Releases the PopUpOn lock after a fixed number of frames, so its real duration depends on
	/// frame rate.
	/// </summary>
	void Update()
	{
	// This class never writes 2 to PopUpOn itself; the countdown runs only while the stored value
	// is 2, and values 0 and 1 leave the timer untouched.
	if(PlayerPrefs.GetInt("PopUpOn") == 2)
	{
	popuptimer1++;
	
	// The test is strict, so the lock is released on the frame the counter reaches 21: counting
	// from 0, that is the 21st Update call after PopUpOn became 2.
	if(popuptimer1 > 20)
	{
	PlayerPrefs.SetInt("PopUpOn" , 0);
	popuptimer1 = 0;
	}
	}
	
	}

	/// <summary>
	/// Handles a press on a vehicle by name; every branch first requires PopUpOn to be 0, so while
	/// a popup or purchase lock is set all presses are ignored. A name, or null, that matches no
	/// case falls through the switch with no effect, since there is no default case.
	/// </summary>
	public void Select(string name)
	{
	   switch(name)
	   {
	   // The only vehicle with no unlock check, cost or particles, so it can always be chosen
	   // while PopUpOn is 0; it maps to index 1 and selected1.
	   case "PoliceCar1":
		   
	       if(PlayerPrefs.GetInt("PopUpOn") == 0)
	       {
	       
		    // Saving the index before updating the markers means the choice persists for Start in
		    // later scenes even if the marker objects are changed below.
		    PlayerPrefs.SetInt("MakeActiveVehicle", 1);
		    
		    // Every one of the eighteen markers is set explicitly so that exactly one stays active
		    // whatever was active before; the same pattern repeats in each case with only the true
		    // position moving.
		    selected1.SetActive(true);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	        
	       }
	       
	       break;

	   // Mixer1 is vehicle 1: it checks UnlockedVehicle1, chooses index 2 and selected2, and is
	   // bought with the Mixer1 cost, vehicle1locked and unlockedparticles1.
	   case "Mixer1":
	  
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	    
	    // The unlocked test comes before the locked test on purpose: a purchase below sets
	    // UnlockedVehicle1 to 1 only after this test has already failed, so one press either
	    // selects or buys, never both, and the vehicle must be pressed again to be chosen.
	    if(PlayerPrefs.GetInt("UnlockedVehicle1") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 2);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(true);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    // Stored values other than 0 and 1 match neither test, so such a vehicle can neither be
	    // selected nor bought by this code.
	    if(PlayerPrefs.GetInt("UnlockedVehicle1") == 0)
	    {
	       
	       // Worked example: with a total of 450 and the default cost 200, 450 > 200 so the
	       // purchase goes ahead; with exactly 200 it does not and the popup branch runs instead.
	       if(zombiebrainsearned1 > Mixer1)
	       {
	      
	        // Shakes the locked overlay object for the vehicle being bought; this only starts an
	        // iTween animation and does not hide or remove the object.
	        iTween.ShakePosition(vehicle1locked, new Vector3(.04f, .04f, .04f), 1);

	        // Raised as a PlayerPrefs flag on every purchase; this class only writes it and never
	        // reads or clears it.
	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        // Continuing the example, 450 - 200 leaves 250; a second 200 purchase would leave 50,
	        // which then fails the greater than test for any default cost.
	        zombiebrainsearned1 = zombiebrainsearned1 - Mixer1;
	        
	        // Writing the reduced total straight away keeps the stored value in step with the
	        // field, so a scene reload after a purchase cannot restore the spent amount.
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        // Marks vehicle 1 as owned; from the next press on, the selection branch above runs
	        // instead of the purchase branch.
	        PlayerPrefs.SetInt("UnlockedVehicle1", 1);
	       
	        // Plays at the world origin, so how loud it sounds depends on where the listener is
	        // relative to (0, 0, 0).
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	       
	        unlockedparticles1.SetActive(true);
	        
	        // Sets the lock after a purchase, so every later Select call is ignored until
	        // something writes 0 to PopUpOn again; Update only clears the value 2, not 1.
	        PlayerPrefs.SetInt("PopUpOn" , 1);

	       }
	       
	        else
	        {
	        
	        // Acts as a toggle on the shared popup: showing it sets the lock to 1, and hiding it
	        // clears the lock to 0. The hide path runs only if the popup is already active while
	        // PopUpOn is 0.
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        // Once the popup is shown with the lock at 1, the guard at the top of each case stops
	        // any further press from reaching this toggle.
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 
	    
	       break;
	       
	   // OilTanker1 is vehicle 2: UnlockedVehicle2, index 3 and selected3, paid with OilTanker1
	   // using vehicle2locked and unlockedparticles2; otherwise identical to the Mixer1 case.
	   case "OilTanker1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle2") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 3);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(true);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle2") == 0)
	    {
	       
	       // Uses the same working total as every other case, so buying vehicles in any order
	       // draws from one shared balance.
	       if(zombiebrainsearned1 > OilTanker1)
	       {
	      
	        iTween.ShakePosition(vehicle2locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - OilTanker1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle2", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles2.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 
	   
	   break;
	   
	   // HotRod1 is vehicle 3: UnlockedVehicle3, index 4 and selected4, cost HotRod1,
	   // vehicle3locked and unlockedparticles3.
	   case "HotRod1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle3") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 4);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(true);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle3") == 0)
	    {
	       
	       if(zombiebrainsearned1 > HotRod1)
	       {
	      
	        iTween.ShakePosition(vehicle3locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - HotRod1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        // Setting the flag after the deduction and save means the total and the unlocked flag
	        // are written in that order on each purchase.
	        PlayerPrefs.SetInt("UnlockedVehicle3", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	       
	        unlockedparticles3.SetActive(true);
	        
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	   break;

	   // RedCar1 is vehicle 4: UnlockedVehicle4, index 5 and selected5, cost RedCar1,
	   // vehicle4locked and unlockedparticles4.
	   case "RedCar1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle4") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 5);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(true);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle4") == 0)
	    {
	       
	       // With a cost set to a negative number in the Inspector the test passes for any total
	       // above that cost and the subtraction below raises the total instead of lowering it.
	       if(zombiebrainsearned1 > RedCar1)
	       {
	      
	        iTween.ShakePosition(vehicle4locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - RedCar1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle4", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles4.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // Ambulance1 is vehicle 5: UnlockedVehicle5, index 6 and selected6, cost Ambulance1,
	   // vehicle5locked and unlockedparticles5.
	   case "Ambulance1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle5") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 6);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(true);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle5") == 0)
	    {
	       
	       if(zombiebrainsearned1 > Ambulance1)
	       {
	      
	        iTween.ShakePosition(vehicle5locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - Ambulance1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle5", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	       
	        unlockedparticles5.SetActive(true);
	        
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // Van1 is vehicle 6: UnlockedVehicle6, index 7 and selected7, cost Van1, vehicle6locked and
	   // unlockedparticles6.
	   case "Van1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle6") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 7);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(true);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle6") == 0)
	    {
	       
	       if(zombiebrainsearned1 > Van1)
	       {
	      
	        iTween.ShakePosition(vehicle6locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - Van1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle6", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles6.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // Van2 is vehicle 7: UnlockedVehicle7, index 8 and selected8, cost Van2, vehicle7locked and
	   // unlockedparticles7.
	   case "Van2":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle7") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 8);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(true);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle7") == 0)
	    {
	       
	       if(zombiebrainsearned1 > Van2)
	       {
	      
	        iTween.ShakePosition(vehicle7locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - Van2;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle7", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles7.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // DumperTruck1 is vehicle 8: UnlockedVehicle8, index 9 and selected9, cost DumperTruck1,
	   // vehicle8locked and unlockedparticles8.
	   case "DumperTruck1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle8") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 9);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(true);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle8") == 0)
	    {
	       
	       if(zombiebrainsearned1 > DumperTruck1)
	       {
	      
	        iTween.ShakePosition(vehicle8locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - DumperTruck1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle8", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles8.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // DumperTruck2 is vehicle 9: UnlockedVehicle9, index 10 and selected10, cost DumperTruck2,
	   // vehicle9locked and unlockedparticles9.
	   case "DumperTruck2":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle9") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 10);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(true);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle9") == 0)
	    {
	       
	       if(zombiebrainsearned1 > DumperTruck2)
	       {
	      
	        iTween.ShakePosition(vehicle9locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - DumperTruck2;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle9", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	       
	        unlockedparticles9.SetActive(true);
	        
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // Roller1 is vehicle 10: UnlockedVehicle10, index 11 and selected11, cost Roller1,
	   // vehicle10locked and unlockedparticles10.
	   case "Roller1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle10") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 11);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(true);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle10") == 0)
	    {
	       
	       if(zombiebrainsearned1 > Roller1)
	       {
	      
	        iTween.ShakePosition(vehicle10locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - Roller1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle10", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles10.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // RedCar2 is vehicle 11: UnlockedVehicle11, index 12 and selected12, cost RedCar2,
	   // vehicle11locked and unlockedparticles11.
	   case "RedCar2":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle11") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 12);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(true);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle11") == 0)
	    {
	       
	       if(zombiebrainsearned1 > RedCar2)
	       {
	      
	        iTween.ShakePosition(vehicle11locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - RedCar2;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle11", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles11.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // FireEngine1 is vehicle 12: UnlockedVehicle12, index 13 and selected13, cost FireEngine1,
	   // vehicle12locked and unlockedparticles12.
	   case "FireEngine1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle12") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 13);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(true);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle12") == 0)
	    {
	       
	       if(zombiebrainsearned1 > FireEngine1)
	       {
	      
	        iTween.ShakePosition(vehicle12locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - FireEngine1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle12", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles12.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // Coach1 is vehicle 13: UnlockedVehicle13, index 14 and selected14, cost Coach1,
	   // vehicle13locked and unlockedparticles13.
	   case "Coach1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle13") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 14);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(true);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle13") == 0)
	    {
	       
	       if(zombiebrainsearned1 > Coach1)
	       {
	      
	        iTween.ShakePosition(vehicle13locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - Coach1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle13", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles13.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // Digger1 is vehicle 14: UnlockedVehicle14, index 15 and selected15, cost Digger1,
	   // vehicle14locked and unlockedparticles14.
	   case "Digger1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle14") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 15);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(true);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle14") == 0)
	    {
	       
	       if(zombiebrainsearned1 > Digger1)
	       {
	      
	        iTween.ShakePosition(vehicle14locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - Digger1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle14", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles14.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // BlueCar1 is vehicle 15: UnlockedVehicle15, index 16 and selected16, cost BlueCar1,
	   // vehicle15locked and unlockedparticles15.
	   case "BlueCar1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle15") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 16);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(true);
	        selected17.SetActive(false);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle15") == 0)
	    {
	       
	       if(zombiebrainsearned1 > BlueCar1)
	       {
	      
	        iTween.ShakePosition(vehicle15locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - BlueCar1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle15", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles15.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // PoliceVan1 is vehicle 16: UnlockedVehicle16, index 17 and selected17, cost PoliceVan1,
	   // vehicle16locked and unlockedparticles16.
	   case "PoliceVan1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle16") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 17);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(true);
	        selected18.SetActive(false);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle16") == 0)
	    {
	       
	       if(zombiebrainsearned1 > PoliceVan1)
	       {
	      
	        iTween.ShakePosition(vehicle16locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - PoliceVan1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle16", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles16.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  break;

	   // YellowCar1 is vehicle 17, the highest index: UnlockedVehicle17, index 18 and selected18,
	   // cost YellowCar1, vehicle17locked and unlockedparticles17. Adding a vehicle means a new
	   // case, a new selected field, and an extra SetActive line in every existing case and in
	   // Start.
	   case "YellowCar1":
	   
	    if(PlayerPrefs.GetInt("PopUpOn") == 0)
	    {
	   
	    if(PlayerPrefs.GetInt("UnlockedVehicle17") == 1)
	    {
	    
	    PlayerPrefs.SetInt("MakeActiveVehicle", 18);
	    
	    selected1.SetActive(false);
	        selected2.SetActive(false);
	        selected3.SetActive(false);
	        selected4.SetActive(false);
	        selected5.SetActive(false);
	        selected6.SetActive(false);
	        selected7.SetActive(false);
	        selected8.SetActive(false);
	        selected9.SetActive(false);
	        selected10.SetActive(false);
	        selected11.SetActive(false);
	        selected12.SetActive(false);
	        selected13.SetActive(false);
	        selected14.SetActive(false);
	        selected15.SetActive(false);
	        selected16.SetActive(false);
	        selected17.SetActive(false);
	        // Index 18 is the top of the range Start recognises, so a stored value above 18 would
	        // show no marker when the scene loads.
	        selected18.SetActive(true);
	    
	    }
	    
	    if(PlayerPrefs.GetInt("UnlockedVehicle17") == 0)
	    {
	       
	       if(zombiebrainsearned1 > YellowCar1)
	       {
	      
	        iTween.ShakePosition(vehicle17locked, new Vector3(.04f, .04f, .04f), 1);

	        PlayerPrefs.SetInt("UpdateVehicleSelect" , 1);
	       
	        zombiebrainsearned1 = zombiebrainsearned1 - YellowCar1;
	        
	        PlayerPrefs.SetInt("TotalZombieBrainsEarned", zombiebrainsearned1);
	       
	        PlayerPrefs.SetInt("UnlockedVehicle17", 1);
	       
	        AudioSource.PlayClipAtPoint(unlocksound1, new Vector3(0, 0, 0));
	        
	        unlockedparticles17.SetActive(true);
	       
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	       
	       }
	       
	        else
	        {
	        
	        if(vehiclepopup1.activeSelf) 
	        {
	        vehiclepopup1.SetActive(false);
	        PlayerPrefs.SetInt("PopUpOn" , 0);
	        }
	        else
	        {
	        vehiclepopup1.SetActive(true);
	        PlayerPrefs.SetInt("PopUpOn" , 1);
	        }
	        
	        }
	       
	    }
	    
	   } 

	  // Each case ends with its own break, so a press never runs more than one vehicle's logic.
	  break;

	   }
	}

}
