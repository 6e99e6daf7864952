using UnityEngine;
using UnityEngine.UI;
  // make sure there is a button component attached
 [RequireComponent(typeof(Button))]
 public class ButtonSound: MonoBehaviour {
  // this can be changed on all buttons in inspector
  public AudioClip sound;


 private Button button {
  get { return GetComponent<Button>(); }
 }
 private AudioSource source {
  get {return GetComponent<AudioSource>(); }
 }

 void Start() 
 {
  gameObject.AddComponent<AudioSource>();
  source.clip = sound;
  source.playOnAwake = false;

  // PlayOneShot lets rapid clicks overlap instead of cutting each other off.
  button.onClick.AddListener(() => PlaySound());
 }

 void PlaySound()
 {
  source.PlayOneShot(sound);
 }
 }
