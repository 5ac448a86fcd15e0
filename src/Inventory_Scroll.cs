/*
 * Declares a MonoBehaviour whose scroll init and stop methods have empty bodies, so calls do
 * nothing.
 */
using UnityEngine;
using System.Runtime;

/*
	Scrolling inventory for single play	
*/
public class Inventory_Scroll : MonoBehaviour {
		
		private Rect scrollSize;
		private string str_Name;
		
		public void InitInventoryScroll(Rect size) {			
		}
		
		public void InitInventoryScroll() {
		}
		
		public void StopInventoryScroll() {
		}
}
