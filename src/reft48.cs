/*
 * Resets a level by calling refresh on every w48block in gos.
 */
using UnityEngine;

public class reft48 : refresher {

	public w48block[] gos;

	public override void refresh() {
		for (int i = 0; i < gos.Length; i++) {
			gos [i].refresh ();
		}
	}
}
