// The start: a host for the main menu. It makes the menu's buttons and the ads stand-in, taps the
// button named on the command line and runs one second of frames; the game logs to standard output.
using UnityEngine;

new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
foreach (string button in new[] { "playbtn", "settingsbtn", "storebtn", "moregamesbtn" })
	new GameObject(button).AddComponent<Onbtnclick>();
Host.Frame(0);
Host.Tap(GameObject.Find(args.Length > 0 ? args[0] : "playbtn"));
Host.Run(1);
