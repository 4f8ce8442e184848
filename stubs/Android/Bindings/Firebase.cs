// Stands in for the Firebase Android binding (Firebase.FirebaseApp): push messaging is not rebuilt
// here; the app object is created once per process, as FirebaseApp.initializeApp does.
using Android.Content;

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp _instance;

        public static FirebaseApp InitializeApp(Context context)
        {
            return _instance ?? (_instance = new FirebaseApp());
        }
    }
}
