/*
 * Builds the reading page for one Short story. InitializeComponent creates the layout and its
 * named label txt1, and then the constructor puts the chosen entry's title and author into that
 * label. Twenty-seven independent equality checks cover indexes 0 to 26 in the order of the
 * caller's list. Because of that, the entry shown depends only on the position the caller passes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class shortsmain : ContentPage
    {
        /// <summary>
        /// The caller picks the story by its index in the Short list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public shortsmain(int index)
        {
            // Must run before any branch, since txt1 exists only after InitializeComponent has
            // built the layout.
            InitializeComponent();
            // Each check tests its own index; for example, index 13 passes 0 to 12 unmatched and
            // sets the Mark Twain telephone entry, while the checks after it still run and none
            // can match.
            if (index == 0)
            { txt1.Text = "The Eyes Have It by Philip K. Dick"; }
            if (index == 1)
            { txt1.Text = "Wit Inspirations of the Two - Year - Olds by Mark Twain"; }
            if (index == 2)
            { txt1.Text = "Maine to the Rescue by Laura E. Richards"; }
            if (index == 3)
            { txt1.Text = "The Disciple by Oscar Wilde"; }
            if (index == 4)
            { txt1.Text = "The Fable of the Preacher Who Flew His Kite, But Not Because He Wished to Do So by George Ade"; }
            if (index == 5)
            { txt1.Text = "A Strange Story by O. Henry"; }
            if (index == 6)
            { txt1.Text = "A Lost Masterpiece by A.A. Milne"; }
            if (index == 7)
            { txt1.Text = "Clovis on Parental Responsibilities by H.H. Munro (SAKI)"; }
            // Positions here are tied to the caller's Short list, so inserting an entry shifts
            // every later story by one unless that list is shifted the same way.
            if (index == 8)
            { txt1.Text = "My Financial Career by Stephen Leacock"; }
            if (index == 9)
            { txt1.Text = "The New Food by Stephen Leacock"; }
            if (index == 10)
            { txt1.Text = "Aristocracy Versus Hash by O. Henry"; }
            if (index == 11)
            { txt1.Text = "Borrowing a Match by Stephen Leacock"; }
            if (index == 12)
            { txt1.Text = "Lord Oakhurst's Curse by O. Henry"; }
            if (index == 13)
            { txt1.Text = "A Telephonic Conversation by Mark Twain"; }
            if (index == 14)
            { txt1.Text = "The Prisoner of Zembla by O. Henry"; }
            if (index == 15)
            { txt1.Text = "Reginald on Worries by H.H. Munro (SAKI)"; }
            if (index == 16)
            { txt1.Text = "Reginald's Peace Poem by H.H. Munro (SAKI)"; }
            if (index == 17)
            { txt1.Text = "About Barbers by Mark Twain"; }
            if (index == 18)
            { txt1.Text = "The Dog by Banjo Paterson"; }
            if (index == 19)
            { txt1.Text = "The Patient Cat by Laura E. Richards"; }
            if (index == 20)
            { txt1.Text = "A Monument to Adam by Mark Twain"; }
            if (index == 21)
            { txt1.Text = "The Whistle by Benjamin Franklin"; }
            if (index == 22)
            { txt1.Text = "A Country Cottage by Anton Chekhov"; }
            if (index == 23)
            { txt1.Text = "The Night Came Slowly by Kate Chopin"; }
            if (index == 24)
            { txt1.Text = "An Idle Fellow by Kate Chopin"; }
            if (index == 25)
            { txt1.Text = "An Imperial Message by Franz Kafka"; }
            // Index 26 ends the chain, so the list holds 27 entries.
            if (index == 26)
            { txt1.Text = "The Haunted Mind by Nathaniel Hawthorne"; }
        }
    }
}
