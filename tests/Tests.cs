using UnityEngine;
using Xunit;

public class Tests {
	[Fact]
	public void TyreOnGroundCrashesThePlayerCar() {
		GameObject tyre = new GameObject("Tyre");
		tyre.AddComponent<tryecollision>();
		foreach (string tag in new[] { "trafic", "ground" }) {
			GameObject other = new GameObject(tag) { tag = tag };
			PlayerCar_Script.isCrashed = false;
			tyre.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { otherCollider = other.AddComponent<Collider>() } } });
			Assert.Equal(tag == "ground", PlayerCar_Script.isCrashed);
		}
	}
}
