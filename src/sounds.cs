/*
 * Keeps one looping background-music source alive across scenes: the first instance survives scene
 * loads and creates its AudioSource in Start, and later copies destroy themselves in Awake.
 */
using UnityEngine;

public class sounds : MonoBehaviour
{
    public AudioClip SoundClip;
	public static AudioSource SoundSource;
	
	void Awake()
	{
		if(SoundSource)
		{
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);

	}
	
	// Use this for initialization
	void Start ()
	{
		SoundSource = gameObject.AddComponent<AudioSource>();
	
		SoundSource.Stop();
		SoundSource.clip = SoundClip;
		SoundSource.PlayDelayed(0.5f);
		SoundSource.Play();
		SoundSource.loop = true;
	}
	
	
	void Update ()
	{

		
	}

	
}//Class
