/*
 * Shows the profile picture of the user set with SetUser in an Image. The picture is loaded
 * through a Graph API call the first time Refresh finds no cached sprite.
 */
namespace Priravex.BSM.UI
{
	using Facebook.Unity;
	using UnityEngine;
	using UnityEngine.UI;
	using Priravex.Common.UI;

	public class UIFBPictureController : UIController
	{
		public Image picture;

		protected FBUser _user;
		protected Sprite _userSprite;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (_user != null && picture != null) {
				picture.overrideSprite = getUserPicture ();
			}
		}

		public void SetUser(FBUser user){
			_user = user;
		}

		/// <summary>
		/// Returns the cached sprite at once, so the first call yields null. The request's callback
		/// builds the sprite and calls Refresh again to apply it. The local user's picture is
		/// requested as "me".
		/// </summary>
		protected Sprite getUserPicture(){
			
			if (_user != null && _userSprite == null) {
				
				FB.API (
					Singleton<FacebookManager> .instance.GetPictureURL (_user.id.Equals (Singleton<FacebookManager>.instance.FacebookId) ? "me" : _user.id, 128, 128),
					HttpMethod.GET, 
					(IGraphResult result) => {

						if (result.Texture != null) {

							try {
								// Width and height are clamped to 40–256. A 128×128 texture gives
								// a 128×128 rect, and a texture 300 pixels wide gives a rect 256
								// wide starting at the lower-left corner.
								_userSprite = Sprite.Create (
									result.Texture,
									new Rect (0, 0, Mathf.Clamp (result.Texture.width, 40, 256), Mathf.Clamp (result.Texture.height, 40, 256)),
									new Vector2 (0.5f, 0.5f),
									100);
							} catch (System.Exception ex) {
								System.Console.WriteLine (ex);
							}

							Refresh ();

						}
					});
			}

			return _userSprite;
		}
	}

}
