/*
 * Builds a course of obstacle pieces at runtime by copying assigned prefabs one after another, and
 * offers a pause menu that rebuilds the course at a new difficulty. generate runs a fixed series
 * of direction passes such as generateForwardUP and generateLeft, each of which rolls a random
 * number per step and calls an instance method. Each instance method first moves the running
 * offsets xVarBlock, yVarBlock and zVarBlock and then places its prefab relative to them, so every
 * piece lands where the last one left the path. Every copy is tagged "inited" and pushed on the
 * static blocks stack. OnGUI's buttons change the static difficulty and set restart; Update then
 * clears the stack, destroys the tagged objects, resets the offsets and calls generate again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class islandScript : MonoBehaviour {

	public Transform player;

	public Transform checkpoint1;
	public Transform checkpoint2;
	/// <summary>
	/// Copied once, by instanceFinishForward, as the last piece generate places.
	/// </summary>
	public Transform finish; 

	/// <summary>
	/// Prefabs copied by the instance methods: rotatingBlocksStatic serves every circle method and
	/// rotatingFour every Four method, plus rotatingFourBlocks.
	/// </summary>
	public Transform block;     
	public Transform movingBlock;  
	public Transform rotatingBlocks; 
	public Transform rotatingBlocksStatic; 
	public Transform rotatingTwo; 
	public Transform rotatingFour; 
	/// <summary>
	/// Prefab copied by every checkpoint method; generate places one after most passes.
	/// </summary>
	public Transform checkpint;  

	/// <summary>
	/// Running offsets of the block path: each instance method subtracts them from its base
	/// coordinates, so lowering an offset moves later pieces toward larger world values.
	/// </summary>
	private float yVarBlock ; //up down
	private float xVarBlock ; //left right
	private float zVarBlock ; //forward backward
	/// <summary>
	/// Separate offsets read only by instanceCheckpointLeft and instanceCheckpointRight; several
	/// block methods step them alongside the block offsets so those checkpoints follow the path.
	/// </summary>
	private float yVarCheckpoint ;
	private float xVarCheckpoint ;
	private float zVarCheckpoint ;

	/// <summary>
	/// generate passes xVar as each method's z argument and yVar as its x argument, and the methods
	/// use zVar as the base height, so the course starts at world (yVar, zVar, xVar) before
	/// offsets.
	/// </summary>
	public float yVar ; //up down
	public float zVar ; //forward
	public float xVar ; //left right
	/// <summary>
	/// Copies taken in Start so Update can put xVar and yVar back before a rebuild.
	/// </summary>
	private float xVarStored ; //stored
	public float yVarStored ; //stored

	/// <summary>
	/// Step counts for the passes in generate; each pass also adds difficulty to its count.
	/// </summary>
	public float maxDist1 ;
	public float maxDist2 ;
	public float maxDist3; 
	public float maxDist4; 
	public float maxDist5;
	public float maxDist6;  
	public float maxDist7;  

	/// <summary>
	/// Static, so a value set in OnGUI survives the scene load that follows it; Update polls it
	/// every frame.
	/// </summary>
	public static bool restart = false;

	public GUIStyle buttonStyle = new GUIStyle ();
	public GUIStyle textStyle = new GUIStyle ();

	//Block
	public float block_moveForward = 10f ;  
	public float block_moveForwardBlockUP = 5f; //up down
	public float block_moveLeftBlock = 5f; //left right
	public float randomRangeBlock = 4f ;  

	//CheckPoint
	public float checkpoint_moveForward = 10f ;  
	public float checkpoint_moveForwardUP = 5f; //up down
	public float checkpoint_moveLeft = 5f; //left right
	public float randomRangecheckpoint = 4f;  

	//RotatingFour
	public float rotatingFour_moveForward = 10f ;  
	public float rotatingFour_moveForwardUP = 5f; //up down
	public float rotatingFour_moveLeft = 5f; //left right
	public float randomRangerotatingFour = 4f ;   

	//Circle
	public float circle_moveForward = 10f ;  
	public float circlet_moveForwardUP = 5f; //up down
	public float circle_moveLeft = 5f; //left right
	public float randomRangecircle = 4f ;        


	/// <summary>
	/// Read by both Update and OnGUI; while it is true OnGUI pauses time and draws the end menu.
	/// </summary>
	public static bool showGUI = false; 
	/// <summary>
	/// Static, so it carries across scene loads; the menu adds 10 or 1 or subtracts 5, and since
	/// every pass runs dist + difficulty steps, a low value can shorten a pass to nothing.
	/// </summary>
	public static float difficulty = 1f;
	/// <summary>
	/// Scales only the one generateForwardUP pass in generate that multiplies maxDist4 by it.
	/// </summary>
	public float difficultyLevel = 1f;

	/// <summary>
	/// Static stack of every piece generate creates. Clearing it drops references but not the scene
	/// objects, which is why Update also calls DestroyAllObjects.
	/// </summary>
	public static Stack<GameObject> blocks = new Stack<GameObject>();


	/// <summary>
	/// Saves the starting xVar and yVar, builds the first course and turns on the score display in
	/// guiScript.
	/// </summary>
	void Start () {
		xVarStored = xVar; 
		yVarStored = yVar;
		generate ();
		guiScript.showScore = true;
	}

	void Update () {

		if (restart) 
		{
			// Only references are dropped here; the scene objects go in the next call, so both are
			// needed to remove the old course.
			clearBlocks ();
			// Must run before generate: its tag search happens now, so the pieces generate is
			// about to create are not in the list, while Destroy itself takes effect at the end of
			// the frame.
			DestroyAllObjects ();

			// Restore the starting coordinates saved in Start, and start the offsets from zero again
			// as Start's course did, so the new course begins where the player starts.
			xVar = xVarStored;
			yVar = yVarStored;
			xVarBlock = yVarBlock = zVarBlock = xVarCheckpoint = yVarCheckpoint = zVarCheckpoint = 0;

			// zVar needs no reset because no method here writes it; the new course uses the
			// current static difficulty.
			generate ();
			// Cleared after the rebuild so the next frame does not build again.
			restart = false;
		}

		// Frees the cursor every frame while the menu shows, matching the same settings in OnGUI.
		if (showGUI) 
		{
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
		}
	}

	/// <summary>
	/// Steps one block_moveForward along z (10 by default) before placing, so the finish sits one
	/// gap past the last piece.
	/// </summary>
	GameObject instanceFinishForward(float z,float x)
	{
		zVarBlock = zVarBlock - block_moveForward;
		GameObject e =  Instantiate (finish.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (-90, 0, 180))) as GameObject;
		// DestroyAllObjects finds pieces by this tag, so any new piece needs it to be removed on
		// restart.
		e.tag = "inited";
		return e;
	}

	/// <summary>
	/// Places a checkpoint at the current block offsets, 2 units below the path height, without
	/// moving any offset, so the next piece continues from the same spot.
	/// </summary>
	GameObject instanceCheckpoint(float z,float x)
	{

		GameObject c =  Instantiate (checkpint.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock -2, z - zVarBlock), Quaternion.Euler (new Vector3 (-90, 180, 0))) as GameObject;
		c.tag = "inited"; 
		return c;

	}

	/// <summary>
	/// Uses yVarBlock itself as the height and the raw x, with z 10 less than the argument; no
	/// offset is subtracted.
	/// </summary>
	GameObject instanceCheckpointForward(float z,float x)
	{

		GameObject c =  Instantiate (checkpint.gameObject, new Vector3 (x, yVarBlock , z-10), Quaternion.Euler (new Vector3 (-90, 180, 0))) as GameObject;
		c.tag = "inited"; 
		return c;

	}

	/// <summary>
	/// Lowers xVarCheckpoint by checkpoint_moveLeft, so with the default 5 each call raises x by 5;
	/// the piece sits 2 below zVar and 10 back along z, less the checkpoint offsets.
	/// </summary>
	GameObject instanceCheckpointLeft(float z,float x)
	{
		xVarCheckpoint = xVarCheckpoint - checkpoint_moveLeft;
		GameObject c =  Instantiate (checkpint.gameObject, new Vector3 (x - xVarCheckpoint, zVar-2 - yVarCheckpoint , z-10 - zVarCheckpoint), Quaternion.Euler (new Vector3 (-90, -90, 0))) as GameObject;
		c.tag = "inited"; 
		return c;
	}

	/// <summary>
	/// Mirror of instanceCheckpointLeft: the offset rises, so x falls by checkpoint_moveLeft per
	/// call, and the piece is turned 90 instead of -90 degrees.
	/// </summary>
	GameObject instanceCheckpointRight(float z,float x)
	{
		xVarCheckpoint = xVarCheckpoint + checkpoint_moveLeft;
		GameObject c =  Instantiate (checkpint.gameObject, new Vector3 (x - xVarCheckpoint, zVar-2 - yVarCheckpoint , z-10 - zVarCheckpoint), Quaternion.Euler (new Vector3 (-90, 90, 0))) as GameObject;
		c.tag = "inited"; 
		return c;
	}

	/// <summary>
	/// Like instanceCheckpoint but at the path height itself and with its own rotation; it moves no
	/// offset.
	/// </summary>
	GameObject instanceCheckpointBackward(float z,float x)
	{

		GameObject c =  Instantiate (checkpint.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (-90, 0, 0))) as GameObject;
		c.tag = "inited"; 
		return c;

	}

	/// <summary>
	/// Places a block at the current offsets without moving them, so it takes the last piece's
	/// spot.
	/// </summary>
	GameObject instanceBlock(float z, float x)
	{

		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Shifts xVarBlock by a random amount in plus or minus randomRangeBlock and does not step z,
	/// so the block sits beside the previous one; a roll of 2.5 raises x by 2.5. xVarCheckpoint
	/// also moves by checkpoint_moveLeft.
	/// </summary>
	GameObject instanceBlockRandom(float z, float x)
	{
		xVarBlock = xVarBlock - Random.Range (-randomRangeBlock, randomRangeBlock);
		xVarCheckpoint = xVarCheckpoint - checkpoint_moveLeft ;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Same idea along z: zVarBlock moves by a random plus or minus randomRangeBlock, so the piece
	/// can land slightly ahead of or behind the last; x is untouched.
	/// </summary>
	GameObject instanceBlockRandomLeft(float z, float x)
	{
		zVarBlock = zVarBlock - Random.Range (-randomRangeBlock, randomRangeBlock);
		zVarCheckpoint = zVarCheckpoint - checkpoint_moveLeft ;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Lowers xVarBlock by block_moveLeftBlock, so with the default 5 each call raises x by 5 at
	/// the same z; xVarCheckpoint moves in step.
	/// </summary>
	GameObject instanceBlockLeft(float z, float x)
	{
		xVarCheckpoint = xVarCheckpoint - checkpoint_moveLeft ;
		xVarBlock = xVarBlock - block_moveLeftBlock;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Steps height and x together: with defaults yVarBlock and xVarBlock each fall by 5, so the
	/// block is 5 higher and 5 further along x, and the checkpoint offsets move the same way.
	/// </summary>
	GameObject instanceBlockUPLeft(float z, float x)
	{
		yVarCheckpoint = yVarCheckpoint - checkpoint_moveForwardUP;
		yVarBlock = yVarBlock - block_moveForwardBlockUP;
		xVarCheckpoint = xVarCheckpoint - checkpoint_moveLeft;
		xVarBlock = xVarBlock - block_moveLeftBlock;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Makes the same offset changes as instanceBlockUPLeft, so it too raises height and x.
	/// </summary>
	GameObject instanceBlocUPRight(float z, float x)
	{
		yVarCheckpoint = yVarCheckpoint - checkpoint_moveForwardUP;
		yVarBlock = yVarBlock - block_moveForwardBlockUP;
		xVarCheckpoint = xVarCheckpoint - checkpoint_moveLeft;
		xVarBlock = xVarBlock - block_moveLeftBlock;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Raises xVarBlock and xVarCheckpoint, so each call lowers x by block_moveLeftBlock (5 by
	/// default).
	/// </summary>
	GameObject instanceBlockRight(float z, float x)
	{
		xVarCheckpoint = xVarCheckpoint + checkpoint_moveLeft ;
		xVarBlock = xVarBlock + block_moveLeftBlock;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// The climb step: with defaults yVarBlock falls by 5 and zVarBlock by 10, so from zero offsets
	/// the first block sits 5 above zVar and 10 past the z argument, the next at 10 and 20.
	/// </summary>
	GameObject instanceBlockUP(float z, float x)
	{
		yVarBlock = yVarBlock - block_moveForwardBlockUP ;
		zVarBlock = zVarBlock - block_moveForward;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Raises yVarBlock only, so each block is block_moveForwardBlockUP lower than the last at the
	/// same x and z.
	/// </summary>
	GameObject instanceBlockDown(float z, float x)
	{
		yVarBlock = yVarBlock + block_moveForwardBlockUP ;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";    
		return c;
	}

	/// <summary>
	/// Steps z forward by block_moveForward (10 by default) at constant height.
	/// </summary>
	GameObject instanceBlockForward(float z, float x)
	{
		zVarBlock = zVarBlock - block_moveForward;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";
		return c;
	}

	/// <summary>
	/// Raises zVarBlock and zVarCheckpoint by their forward steps, so z drops by 10 per call with
	/// defaults.
	/// </summary>
	GameObject instanceBlockBackward(float z, float x)
	{
		zVarCheckpoint = zVarCheckpoint + checkpoint_moveForward;
		zVarBlock = zVarBlock + block_moveForward;
		GameObject c =  Instantiate (block.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";
		return c;      
	}


	/// <summary>
	/// Lowers xVarBlock by circle_moveLeft, so x grows by 5 by default; instanceCircleUPLeft makes
	/// the same move.
	/// </summary>
	GameObject instanceCircleLeft(float z, float x)
	{
		xVarBlock = xVarBlock - circle_moveLeft ;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";        
		return c;
	}

	GameObject instanceCircleUPLeft(float z, float x)
	{
		xVarBlock = xVarBlock - circle_moveLeft ;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";      
		return c;
	}

	/// <summary>
	/// Raises xVarBlock by circle_moveLeft, so x falls; instanceCircleRight makes the same move.
	/// </summary>
	GameObject instanceCircleUPRight(float z, float x)
	{
		xVarBlock = xVarBlock + circle_moveLeft;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";      
		return c;
	}

	GameObject instanceCircleRight(float z, float x)
	{
		xVarBlock = xVarBlock + circle_moveLeft;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";      
		return c;
	}

	/// <summary>
	/// Steps z forward by circle_moveForward without changing height; instanceCircleDown makes the
	/// same move.
	/// </summary>
	GameObject instanceCirclekUP(float z, float x)
	{
		zVarBlock = zVarBlock - circle_moveForward;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";       
		return c;
	}

	GameObject instanceCircleDown(float z, float x)
	{
		zVarBlock = zVarBlock - circle_moveForward;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	/// <summary>
	/// Leaves a longer gap than other steps: block_moveForward*2 + 5, which is 25 with the default
	/// 10, is taken off zVarBlock before placement.
	/// </summary>
	GameObject instanceCircleForward(float z, float x)
	{
		zVarBlock = zVarBlock - ( block_moveForward*2 + 5 );
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";   
		return c;
	}

	/// <summary>
	/// Raises zVarBlock by circle_moveForward, so z drops by 10 by default.
	/// </summary>
	GameObject instanceCirclekBackward(float z, float x)
	{   
		zVarBlock = zVarBlock + circle_moveForward;
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	/// <summary>
	/// The Four methods repeat the circle pattern with rotatingFour sizes: Left and UPLeft grow x,
	/// Right and UPRight shrink it.
	/// </summary>
	GameObject instanceFourLeft(float z, float x)
	{
		xVarBlock = xVarBlock - rotatingFour_moveLeft;
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";        
		return c;
	}

	GameObject instanceFourUPLeft(float z, float x)
	{
		xVarBlock = xVarBlock - rotatingFour_moveLeft;
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";      
		return c;
	}

	GameObject instanceFourUPRight(float z, float x)
	{
		xVarBlock = xVarBlock + rotatingFour_moveLeft;
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";      
		return c;
	}

	GameObject instanceFourRight(float z, float x)
	{
		xVarBlock = xVarBlock + rotatingFour_moveLeft;
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";      
		return c;
	}

	/// <summary>
	/// Steps height, not z: the piece sits rotatingFour_moveForwardUP higher, 5 by default.
	/// </summary>
	GameObject instanceFourkUP(float z, float x)
	{
		yVarBlock = yVarBlock - rotatingFour_moveForwardUP;
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";       
		return c;
	}

	/// <summary>
	/// Raises yVarBlock, so the piece sits rotatingFour_moveForwardUP lower.
	/// </summary>
	GameObject instanceFourDown(float z, float x)
	{
		yVarBlock = yVarBlock + rotatingFour_moveForwardUP;
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	/// <summary>
	/// Takes rotatingFour_moveForward + 5, which is 15 with defaults, off zVarBlock before placing.
	/// </summary>
	GameObject instanceFourForward(float z, float x)
	{
		zVarBlock = zVarBlock - (rotatingFour_moveForward + 5);
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";   
		return c;
	}

	/// <summary>
	/// Adds the same 15 back, so z drops by that much.
	/// </summary>
	GameObject instanceFourkBackward(float z, float x)
	{   
		zVarBlock = zVarBlock + (rotatingFour_moveForward + 5);
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	/// <summary>
	/// Places movingBlock at the current offsets without moving them.
	/// </summary>
	GameObject instanceMoving(float z, float x)
	{   
		GameObject c =  Instantiate (movingBlock.gameObject, new Vector3 (x - xVarBlock, zVar - yVarBlock, z - zVarBlock), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	/// <summary>
	/// Uses the raw arguments with zVar as height and z minus 10, ignoring all running offsets.
	/// </summary>
	GameObject instanceCircle(float z, float x)
	{   
		GameObject c =  Instantiate (rotatingBlocksStatic.gameObject, new Vector3 (x , zVar , z - 10), Quaternion.Euler (new Vector3 (90, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	/// <summary>
	/// This and the two methods below place their prefabs at fixed offsets from the arguments and
	/// zVar, neither reading nor changing the running offsets.
	/// </summary>
	GameObject instanceMovingCircle(float z, float x)
	{   
		GameObject c =  Instantiate (rotatingBlocks.gameObject, new Vector3 (x , zVar + 664 , z + 594), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}

	GameObject rotatingTwoBlocks(float z, float x)
	{   
		GameObject c =  Instantiate (rotatingTwo.gameObject, new Vector3 (x - 2, zVar - 4 , z - 307), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}
	GameObject rotatingFourBlocks(float z, float x)
	{   
		GameObject c =  Instantiate (rotatingFour.gameObject, new Vector3 (x - 2, zVar - 4 , z - 277), Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
		c.tag = "inited";  
		return c;
	}


	/// <summary>
	/// Builds the whole course in a fixed order of passes, dropping a checkpoint after most of them
	/// and ending with the finish. Every call passes xVar and yVar, so only the running offsets
	/// move the path; the offsets must be zero first or the course starts where the last one ended.
	/// </summary>
	void generate () {
			
			generateForwardUP (maxDist1);

			blocks.Push( instanceCheckpoint (xVar, yVar));
			
			generateLeft (maxDist2);

			
			blocks.Push( instanceCheckpoint (xVar, yVar));
			
			
		generateForwardUP (maxDist4);
			blocks.Push( instanceCheckpoint (xVar, yVar));
	
			generateDown (maxDist2 );

		generateForwardUP (maxDist4);

			blocks.Push( instanceCheckpoint (xVar, yVar));

			
			generateRight (maxDist2);
			generateBackward (maxDist2);
			
			blocks.Push( instanceCheckpoint (xVar, yVar));
			generateRight (maxDist2);
			blocks.Push( instanceCheckpoint (xVar, yVar));
			
		generateForwardUP (maxDist3 );
		
			blocks.Push( instanceCheckpoint (xVar, yVar));

		// The only pass scaled by difficultyLevel; the product may be fractional, and the loop
		// compares i with it as a float.
		generateForwardUP (maxDist4 * difficultyLevel);
			generateLeft (maxDist3 );
		
			blocks.Push( instanceCheckpoint (xVar, yVar));
				generateForwardUP (maxDist2 );
				blocks.Push( instanceCheckpoint (xVar, yVar));
		
				generateLeft (maxDist3 );

			blocks.Push( instanceCheckpoint (xVar, yVar));
				generateBackward (maxDist3 );
			generateDown (maxDist2 );
			blocks.Push( instanceCheckpoint (xVar, yVar));
				generateBackward (maxDist3 );

			blocks.Push( instanceCheckpoint (xVar, yVar));
			

				generateRight (maxDist3 );
			generateDown (maxDist2 );
			
			
			blocks.Push( instanceCheckpoint (xVar, yVar));
			
			generateForwardUP (maxDist5 );
			blocks.Push( instanceCheckpoint (xVar, yVar));
		
		
		generateForwardUP (maxDist2 );
			generateDown (maxDist2 );
			generateLeft (maxDist2 );
			
			blocks.Push( instanceCheckpoint (xVar, yVar));
		
			
			
			generateDown (maxDist2 );
			generateBackward (maxDist2 );
			
			
			blocks.Push( instanceCheckpoint (xVar, yVar));
			
			generateRight (maxDist2 );
			
		generateForwardUP (maxDist6 );
			generateLeft (maxDist2 );

				blocks.Push( instanceCheckpoint (xVar, yVar));

			
				generateDown (maxDist2 );

				generateForwardUP (maxDist5 );
			blocks.Push( instanceFinishForward (xVar, yVar));
	}

	/// <summary>
	/// Runs one step per integer i below dist + difficulty: dist 3 with difficulty 1 gives 4 steps,
	/// 2.5 with 1 also 4, and a sum of 0 or less none. Rolls below 30 climb with instanceBlockUP,
	/// 30 to 40 place a long circle step, the rest a flat forward block.
	/// </summary>
	public void generateForwardUP(float dist) {
		for (int i = 0; i < (dist + difficulty) ; i++) {
			float r = getRan (0, 50);
			// Lower rolls were already taken by the earlier test, so the r > 9 style checks here
			// and in the other passes never reject a roll; each band is 10 wide.
			if (r < 10) {
				blocks.Push (instanceBlockUP (xVar, yVar));
			} else if (r < 20 && r > 9) {
				blocks.Push (instanceBlockUP (xVar, yVar));
			} else if (r < 30 && r > 19) {
				blocks.Push (instanceBlockUP (xVar, yVar));
			} else if (r < 40 && r > 29) {
				blocks.Push( instanceCircleForward (xVar, yVar));
			} else {
				blocks.Push( instanceBlockForward (xVar, yVar));
			}
		} 
		} 
	
	/// <summary>
	/// Below 20 and from 40 up place a sideways random block, 20 to 30 a rotatingFour step, 30 to
	/// 40 a long circle step; three in five rolls leave z where it was.
	/// </summary>
	public void generateForward(float dist) {
		for (int i = 0; i < (dist + difficulty); i++) {
			float r = getRan (0, 50);
			if (r < 10) {
				blocks.Push (instanceBlockRandom (xVar, yVar));
			} else if (r < 20 && r > 9) {
				blocks.Push( instanceBlockRandom (xVar, yVar));
			} else if (r < 30 && r > 19) {
				blocks.Push( instanceFourForward (xVar, yVar));
			} else if (r < 40 && r > 29) {
				blocks.Push (instanceCircleForward (xVar, yVar));
			} else {
				blocks.Push (instanceBlockRandom (xVar, yVar));
			}
		}
	}
	/// <summary>
	/// Moves the path toward smaller x: 20 to 30 picks a rotatingFour piece, 30 to 40 a circle
	/// piece, any other roll a plain block, each stepping by its own size.
	/// </summary>
	public void generateRight(float dist) {
		for (int i = 0; i < (dist + difficulty); i++) {
			float r = getRan (0, 50);
			if (r < 10) {
				blocks.Push(instanceBlockRight (xVar, yVar));
			} else if (r < 20 && r > 9) {
				blocks.Push(instanceBlockRight (xVar, yVar));
			} else if (r < 30 && r > 19) {
				blocks.Push( instanceFourRight (xVar, yVar));
			} else if (r < 40 && r > 29) {
				blocks.Push( instanceCircleRight (xVar, yVar));
			} else {
				blocks.Push( instanceBlockRight (xVar, yVar));
			}
		}
	}
	/// <summary>
	/// All rolls lower the path except 30 to 40, which places a circle piece that steps z instead
	/// of height.
	/// </summary>
	public void generateDown(float dist) {
		for (int i = 0; i < (dist + difficulty); i++) {
			float r = getRan (0, 50);
			if (r < 10) {
				blocks.Push (instanceBlockDown (xVar, yVar));
			} else if (r < 20 && r > 9) {
				blocks.Push(instanceBlockDown (xVar, yVar));
			} else if (r < 30 && r > 19) {
				blocks.Push(instanceBlockDown (xVar, yVar));
			} else if (r < 40 && r > 29) {
				blocks.Push (instanceCircleDown (xVar, yVar));
			} else {
				blocks.Push( instanceBlockDown (xVar, yVar));
			}
			 
		}
		 
	}
	/// <summary>
	/// Has no 30 to 40 band: below 10 a circle piece, 10 to 20 a block nudged randomly along z with
	/// x unchanged, 20 to 30 a rotatingFour piece, 30 and up a plain block step.
	/// </summary>
	public void generateLeft(float dist) {
		for (int i = 0; i < (dist + difficulty); i++) {
			float r = getRan (0, 50);
			if (r < 10) {
				blocks.Push( instanceCircleLeft (xVar, yVar));
			} else if (r < 20 && r > 9) {
				blocks.Push (instanceBlockRandomLeft (xVar, yVar));
			} else if (r < 30 && r > 19) {
				blocks.Push (instanceFourLeft (xVar, yVar));
			} else {
				blocks.Push(instanceBlockLeft (xVar, yVar));
			}
		}
	}
	/// <summary>
	/// Moves the path toward smaller z: 10 to 20 gives a rotatingFour step of 15, 30 to 40 a circle
	/// step, all others a block step of 10 by default.
	/// </summary>
	public void generateBackward(float dist) {
		for (int i = 0; i < (dist + difficulty); i++) {
			float r = getRan (0, 50);
			if (r < 10) {
				blocks.Push( instanceBlockBackward (xVar, yVar));
			} else if (r < 20 && r > 9) {
				blocks.Push( instanceFourkBackward (xVar, yVar));
			} else if (r < 30 && r > 19) {
				blocks.Push( instanceBlockBackward (xVar, yVar));
			} else if (r < 40 && r > 29) {
				blocks.Push(instanceCirclekBackward (xVar, yVar));
			} else {
				blocks.Push(instanceBlockBackward (xVar, yVar));
			}
		}
	}

	/// <summary>
	/// Float overload of UnityEngine.Random.Range, so rolls are fractional and the bands above
	/// split on fractional boundaries.
	/// </summary>
	private float getRan(float min, float max)
	{
		return Random.Range (min, max);
	}

	/// <summary>
	/// Prints the count before and after; the second print always shows 0.
	/// </summary>
	void clearBlocks(){
		print (blocks.Count);
		blocks.Clear ();
		print (blocks.Count);
	}


	/// <summary>
	/// Finds active objects tagged inited and queues each for destruction; Unity removes them at
	/// the end of the frame.
	/// </summary>
	void DestroyAllObjects()
	{
		GameObject[] allObjects = GameObject.FindGameObjectsWithTag("inited");

		for (int i = 0; i < allObjects.Length; i++)   
		{
			Destroy(allObjects[i]);  
		}
	}

	/// <summary>
	/// While showGUI is true, pauses time, frees the cursor and draws the score and four full-width
	/// buttons. Sizes use integer screen division: at 1080 pixels high the box top is 540 - 216 =
	/// 324 and the buttons start at 432, 540, 648 and 756, each 108 high.
	/// </summary>
	void OnGUI()
	{
		if (showGUI) {
			Time.timeScale = 0;
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;

			string score = "Score: " + guiScript.score;
			GUI.Box (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 5, Screen.width / 2, Screen.height / 10), score, textStyle);
	
			// Each Next button clears blank_death.reached, changes difficulty, sets restart, hides
			// the menu and restores time scale before loading scene 12; time scale is global, so
			// leaving it at 0 would keep the loaded scene paused.
			if (GUI.Button (new Rect (0, (Screen.height / 2) - (Screen.height / 10), Screen.width, Screen.height / 10), "Next Harder", buttonStyle)) {
				blank_death.reached = false;
				// Adds 10, so every pass of the next course runs 10 more steps.
				difficulty = difficulty + 10;
				restart = true;
				showGUI = false;
				Time.timeScale = 1f;
				Application.LoadLevel (12); // reload
			}
			if (GUI.Button (new Rect (0, (Screen.height / 2), Screen.width, Screen.height / 10), "Next Same", buttonStyle)) {
				blank_death.reached = false;
				// Adds 1, so each pass of the next course runs one more step.
				difficulty = difficulty + 1;
				restart = true;
				showGUI = false;
				Time.timeScale = 1f;
				blank_death.reached = false;
				Application.LoadLevel (12); // reload
			}
			if (GUI.Button (new Rect (0, (Screen.height / 2) + (Screen.height / 10), Screen.width, Screen.height / 10), "NextEasier", buttonStyle)) {
				blank_death.reached = false;
				// Subtracts 5: from a difficulty of 1 this gives -4, and any pass whose dist is 4
				// or less then runs no steps.
				difficulty = difficulty - 5;
				restart = true;
				showGUI = false;
				Time.timeScale = 1f;
				Application.LoadLevel (12); // reload
			}

			// Goes to scene 0 without setting restart, zeroing and hiding the score; difficulty
			// keeps its value.
			if (GUI.Button (new Rect (0, (Screen.height / 2) + (Screen.height / 5), Screen.width, Screen.height / 10), "Exit to main menu", buttonStyle)) {
				blank_death.reached = false;
				guiScript.score = 0;
				guiScript.showScore = false;
				Time.timeScale = 1f;
				Application.LoadLevel (0);
			}
		}
	}
}
