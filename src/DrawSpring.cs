using UnityEngine;
using System.Collections;

[System.Serializable]
public class DrawSpring : MonoBehaviour {
	
	public float startWidth = 0.05f;
	public float endWidth = 0.05f;
	public Material hookMaterial;
	
	private LineRenderer line;
	
	public GameObject @base;
	public GameObject player;
	
	/// <summary>
	/// Creates its own LineRenderer, so the object must not already have one.
	/// </summary>
	public virtual void Start () {
		
		// aggiungi la LineRenderer al GameObject
		line = gameObject.AddComponent<LineRenderer> ();
		
		// entrambi i vertici della linea possono spessori diversi
		line.SetWidth (startWidth, endWidth);
		// setta quanti vertici avrà la linea
		line.SetVertexCount (2);
		// setta il materiale per la linea
		line.material = hookMaterial;
		// attiva il renderer
		line.renderer.enabled = true;
		
	}
	
	/// <summary>
	/// Vertex positions are refreshed every frame so the line follows both ends.
	/// </summary>
	public virtual void Update () {
		
		// setta la posizione del primo vertice
		line.SetPosition (0, gameObject.transform.position);
		
		// setta la posizione del secondo vertice
		line.SetPosition (1, @base.transform.position);
		   
		// Holding H adds torque every frame, so the spin keeps building while the key is down.
		if ( Input.GetKey(KeyCode.H) )
		rollLikeLaat();
		
	}
	
	public virtual void rollLikeLaat () {
		
		rigidbody.AddTorque(new Vector3(0,1500,0));
		
	}
	
	/// <summary>
	/// Moves only x and z toward _playerPos, leaving y alone, and stays kinematic during the dive.
	/// </summary>
	public virtual IEnumerator bitePlayer ( Vector3 _myLastPos, Vector3 _playerPos ) {
		
	    rigidbody.isKinematic = true;
	    
	    print ("daram miam");
	    
		float t = 0;
      while(t <= 1.0f){
       // At 0.9 per second the dive lasts about 1.1 s.
       t += Time.deltaTime * 0.9f;
       
       Vector3 newPosition = transform.position;
	   newPosition.x = Mathf.SmoothStep (_myLastPos.x, _playerPos.x, t);
	   transform.position = newPosition;
	   
       newPosition = transform.position;
	   newPosition.z = Mathf.SmoothStep (_myLastPos.z, _playerPos.z, t);
	   transform.position = newPosition;
	   
       yield return null;
      }
      
      // ho preso il giocatore ?
      if (  Vector3.Distance ( transform.position, _playerPos  ) < 0.5f ) {
      // l'ho preso, adesso torno indietro
      print ("dive end, return..");
      
      
      float t2 = 0;
      while(t2 <= 1.0f){
       // The return is slower, about 1.7 s at 0.6 per second.
       t2 += Time.deltaTime * 0.6f;
       
       Vector3 newPosition = transform.position;
	   newPosition.x = Mathf.SmoothStep (_playerPos.x, _myLastPos.x, t2);
	   transform.position = newPosition;
	   
       newPosition = transform.position;
	   newPosition.z = Mathf.SmoothStep (_playerPos.z, _myLastPos.z, t2);
	   transform.position = newPosition;
      
      
       yield return null;
      }
      
      // Physics comes back only if the return lands within 0.5 of the start; a missed dive leaves
      // the body kinematic.
      if ( Vector3.Distance( transform.position, _myLastPos ) < 0.5f ) {
      
      	rigidbody.isKinematic = false;
      } 
      
      }
      
      
		
	}
	
}
