/*
 * Holds a player score; Scoreingame reads and writes the same scoreplayer field.
 */
using UnityEngine;

public class ScoresPlayer : MonoBehaviour {

	public int scoreplayer;	

	public int Scoreingame {
	    get { return this.scoreplayer; }
	    set { this.scoreplayer = value; }
	}
}//fin de ScoresPlayer
