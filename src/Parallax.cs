using UnityEngine;


public class Parallax : MonoBehaviour {
	public float speedx;
	public float speedy = 0.4F;
	
	void Update() {
		// Para o efeito parallax no fundo da imagem
		renderer.material.mainTextureOffset = new Vector2(Time.time * speedx, Time.time * speedy);
	}
}
