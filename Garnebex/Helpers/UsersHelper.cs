/*
 * Manages the on-disk cache of user photos. Init must run first: it finds the platform cache
 * folder, opens or recreates a per-app "photos" subfolder, and records its path. When a refresh is
 * asked for or the NeedUpdatePhotos setting is set, it wipes the folder, deletes every UserInfo
 * record from Realm and clears the flag. GetPhotoPath and GetPhotosFolder then build on that
 * folder and throw if Init has not run. RefreshPhoto downloads a user's photo into it under the
 * user's id.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Common.CoreStandard.Helpers;
using Plugin.NetStandardStorage.Abstractions.Interfaces;
using Plugin.NetStandardStorage.Abstractions.Types;
using Plugin.NetStandardStorage.Implementations;
using Garnebex.Model;
using Xamarin.Forms;
using Settings = Garnebex.Helpers.Settings;

namespace Garnebex.Helpers
{
    public class UsersHelper
    {
        static readonly string _photosFolderPrefix = "photos";

        static IFolder _photosFolder;
        static string _photosFolderPath;

        public static async Task Init(bool refresh = false)
        {
            string cachePath = await DependencyService.Get<IFileSystemHelper>().GetCacheFolderPath();
            // The folder name has the AppId appended, so each app keeps its own cache;
            // ReplaceExisting empties the folder.
            _photosFolder = new FileSystem().GetFolderFromPath(cachePath).CreateFolder(
                _photosFolderPrefix + Common.CoreStandard.ApplicationBase.Current.AppId, refresh || Settings.NeedUpdatePhotos ? CreationCollisionOption.ReplaceExisting : CreationCollisionOption.OpenIfExists);
            _photosFolderPath = _photosFolder.FullPath;

            if (refresh || Settings.NeedUpdatePhotos) //обновляем фотографии
            {
                //очищаем данные пользователей в БД
                var realm = RealmHelper.GetRealmInstance();
                // Cleared inside a write transaction so that no UserInfo record survives the
                // emptied folder.
                realm.Write(()=> 
                {
                    realm.RemoveAll<UserInfo>();
                });

                // Cleared here so later launches reuse the cached photos.
                Settings.NeedUpdatePhotos = false;
            }
        }

        public static string GetPhotoPath(string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                // Users without an id get the bundled placeholder image name instead of a cache
                // path.
                return "user_photo.png";
            }

            if (string.IsNullOrEmpty(_photosFolderPath))
            {
                throw new Exception("You must call Init in Application class");
            }

            // The file is named by the user id alone, for example the id "42" gives the path
            // <cache>/photos<AppId>/42.
            return Path.Combine(_photosFolderPath, userId);
        }

        public static IFolder GetPhotosFolder()
        {
            if (_photosFolder == null)
            {
                throw new Exception("You must call Init in Application class");
            }

            return _photosFolder;
        }

        public static async Task<bool> RefreshPhoto(UserInfo userInfo)
        {
            if (string.IsNullOrEmpty(userInfo.PhotoName))
            {
                // Nothing to download counts as success.
                return true;
            }

            IFolder folder = GetPhotosFolder();
            string localPath = await FileDownloader.DownloadFile(folder.FullPath, userInfo.UserId, userInfo.PhotoName.GetContentFileUrl(), false, false, null, true);

            // True only when the download returned a local file path.
            return localPath != null;
        }
    }
}
