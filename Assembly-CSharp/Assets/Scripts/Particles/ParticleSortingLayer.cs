/*
 * Once at start, applies order as the sorting order of this object's particle system renderer.
 */
using UnityEngine;

public class ParticleSortingLayer : MonoBehaviour {
	public int order = 1;

	void Start() {
		ParticleSystem particle = GetComponent<ParticleSystem>();
		if (particle != null) {
			Renderer renderer = particle.GetComponent<Renderer>();
			if (renderer != null) {
				renderer.sortingOrder = order;
			}
		}
	}
}
