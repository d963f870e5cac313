/*
 * Test MonoBehaviour that connects Facebook login to the remote database and player saves. Login
 * initialises the remote DB manager; on Facebook success it passes the access token and Facebook
 * id to it and fetches that user's data. Results arrive through static IRemoteDBController events:
 * a fetched save is reconciled with the local one, stored as the remote player, and followed by a
 * request for all users, which are only logged. Logout clears the token and remote data and
 * reinitialises the player manager on the local player.
 */
using UnityEngine;
using System.Collections.Generic;
using Priravex;
using Priravex.BSM;
using Debug = UnityEngine.Debug;

public class UIFBTest : MonoBehaviour {

	public void OnEnable()
	{
		// Every subscription here is removed in OnDisable, so a disabled object gets no callbacks.
		IRemoteDBController.OnUserDataFetchSuccess += HandleFetchSuccess;
		IRemoteDBController.OnUserDataSendSuccess += HandleSendSuccess;
        IRemoteDBController.OnUsersFetchSuccess += HandleUsersFetchSuccess;
        IRemoteDBController.OnUsersFetchFailed += HandleUsersFetchFailed;
	}

	public void OnDisable()
	{
		IRemoteDBController.OnUserDataFetchSuccess -= HandleFetchSuccess;
		IRemoteDBController.OnUserDataSendSuccess -= HandleSendSuccess;
        IRemoteDBController.OnUsersFetchSuccess -= HandleUsersFetchSuccess;
        IRemoteDBController.OnUsersFetchFailed -= HandleUsersFetchFailed;
    }

    public void Login(){
		Singleton<RemoteDBManagerImpl>.instance.Init();
		Singleton<FacebookManager>.instance.Login(delegate
			{
				Debug.Log("["+this.GetType().Name+"] Login success");
				Singleton<RemoteDBManagerImpl>.instance.AddLoginToken(Singleton<FacebookManager>.instance.FBAccessToken);
                Singleton<RemoteDBManagerImpl>.instance.SetUserId(Singleton<FacebookManager>.instance.FacebookId);
				// The fetch uses the id that was just set, so SetUserId must come before it.
				Singleton<RemoteDBManagerImpl>.instance.FetchUserData(Singleton<RemoteDBManagerImpl>.instance.GetUserId());
			},
			() => {
				Debug.LogError("["+this.GetType().Name+"] Error occurred while login to facebook. ");
			});
    }

   
	public void Logout()
	{
		Singleton<FacebookManager>.instance.Logout();
		Singleton<RemoteDBManagerImpl>.instance.RemoveLoginToken();
		Singleton<PlayerManagerImpl>.instance.RemoveRemotePlayerData();

		// The id is switched before Init(true), so the forced reinitialisation runs with
		// "PlayerLocal" as the current id.
		Singleton<PlayerManagerImpl>.instance.currentPlayerId = "PlayerLocal";
		Singleton<PlayerManagerImpl>.instance.Init(true);
    }

	protected void SavePlayerData(PlayerData playerData)
	{
		// The id is switched first, so both SetCurrentPlayerData and SaveCurrentPlayerData run
		// with "PlayerRemote" as the current id.
		Singleton<PlayerManagerImpl>.instance.currentPlayerId = "PlayerRemote";
		Singleton<PlayerManagerImpl>.instance.SetCurrentPlayerData(playerData);
		Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData();
    }

	/// <summary>
	/// With both saves present, the remote one wins only when it is newer; otherwise the
	/// local one is kept. With one present, that one is kept.
	/// </summary>
	protected void HandleFetchSuccess(string userId, RemoteUserData userData)
	{
		if (userData != null)
		{
			PlayerData playerData = null;
			
			PlayerData playerDataLocal = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
			PlayerData playerDataRemote = Singleton<RemoteDBManagerImpl>.instance.GetPlayerDataFromRemoteUserData(userData);
			if ((playerDataLocal != null) && (playerDataRemote != null))
			{
				// Strict comparison: a local timestamp of 100 against a remote one of 200 picks
				// remote, and equal timestamps keep local.
				if (playerDataLocal.updateTimestamp < playerDataRemote.updateTimestamp)
				{
					playerData = playerDataRemote;
				}
				else
				{
					playerData = playerDataLocal;
				}
			}
			else if(playerDataLocal != null)
			{
				playerData = playerDataLocal;
			}
			else if(playerDataRemote != null)
			{
				playerData = playerDataRemote;
			}
			SavePlayerData(playerData);


			//send request to fetch all users
			Singleton<RemoteDBManagerImpl>.instance.FetchAllUsers();
        }
	}

	protected void HandleSendSuccess(RemoteUserData userData)
	{
		if (userData != null)
		{
			// A successful send is stored as the remote player, just like a fetched one.
			SavePlayerData(Singleton<RemoteDBManagerImpl>.instance.GetPlayerDataFromRemoteUserData(userData));
		}
	}

    protected void HandleUsersFetchSuccess(List<RemoteUserData> users)
    {
        if(users != null)
        {
            foreach (RemoteUserData user in users)
            {
				// Each user is written with LogError, the same level the failure handler below
				// uses.
				Debug.LogError("["+this.GetType().Name+"] User : " + user.id +" -- " + user.userData);
       		}
        }
    }

    protected void HandleUsersFetchFailed()
    {
        Debug.LogError("["+this.GetType().Name+"] Unable to fetch users data.");
    }
}
