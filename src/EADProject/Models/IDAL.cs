/*
 * Data contract for user sign-in and sign-up, an email check, and adding, finding, image-updating
 * and deleting movies and actors by name. signin, check and both deletes answer with a bool.
 */
using EADProject.Views.Models;
using System;
using System.Web;

namespace EADProject.Models
{
    public interface IDAL
    {
        bool signin(EADProject.Views.Models.Users u);
        void signup(EADProject.Views.Models.Users u);
        bool check(String email);
        void addmovies(Movies m);
        Movies search(String name);
        Movies findMovie(String name);
        Movies updateMovieImage(String image, String name);
        bool deleteMovie(String name);
        void addactor(Actors m);
        Actors findActor(String name);
        Actors updateActorImage(String image, String name);
        bool deleteActor(String name);
    }
}
