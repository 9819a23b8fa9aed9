/*
 * Video ad callbacks with no arguments: loaded, load failure, shown, finished, closed and clicked.
 */
namespace AppodealAds.Unity.Common
{
    public interface IVideoAdListener
    {
        void onVideoLoaded();

        void onVideoFailedToLoad();

        void onVideoShown();

        void onVideoFinished();
        
		void onVideoClosed();
		
		void onVideoClicked();
    }
}
