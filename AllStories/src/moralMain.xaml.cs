/*
 * Builds the reading page for one Morality story. InitializeComponent creates the layout and its
 * named label txt1, and then the constructor writes the chosen story's title and author into that
 * label. Fifteen equality checks map indexes 0 to 14 to entries, so which story appears depends
 * only on the position the caller passes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class moralMain : ContentPage
    {
        /// <summary>
        /// The caller picks the story by its index in the Morality list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public moralMain(int index)
        {
            // Must come first, because txt1 is assigned by InitializeComponent, and touching it
            // earlier would throw a null reference.
            InitializeComponent();
            // Each if compares with a different constant, so at most one branch matches; for
            // example, index 6 passes 0 to 5 and sets The King and His Hawk entry, and the later
            // checks still run without matching.
            if (index == 0)
            { txt1.Text = "The Doer of Good by Oscar Wilde"; }
            if (index == 1)
            { txt1.Text = "The Ass and His Purchaser by Aesop"; }
            if (index == 2)
            { txt1.Text = "The Morals of Chess by Benjamin Franklin"; }
            if (index == 3)
            { txt1.Text = "The Chicken Who Wouldn't Eat Gravel by Clara Dillingham Pierson"; }
            if (index == 4)
            { txt1.Text = "The Dog and the Bees by Ambrose Bierce"; }
            if (index == 5)
            { txt1.Text = "The Five Boons of Life by Mark Twain"; }
            if (index == 6)
            { txt1.Text = "The King and His Hawk by James Baldwin"; }
            if (index == 7)
            { txt1.Text = "The Awful Fate of Melpomenus Jones by Stephen Leacock"; }
            if (index == 8)
            { txt1.Text = "The Father by Bjørnstjerne Bjørnson"; }
            if (index == 9)
            { txt1.Text = "A Story from Confucius by Confucius"; }
            if (index == 10)
            { txt1.Text = "The Ephemera: Emblem of Human Life by Benjamin Franklin"; }
            if (index == 11)
            { txt1.Text = "Bruce and the Spider by James Baldwin"; }
            if (index == 12)
            { txt1.Text = "The Shirt-Collar by Hans Christian Andersen"; }
            if (index == 13)
            { txt1.Text = "The Wicked Prince by Hans Christian Andersen"; }
            // Index 14 is the last entry, so the list has 15 stories in all.
            if (index == 14)
            { txt1.Text = "Work, Death and Sickness by Leo Tolstoy"; }
        }
    }
}
