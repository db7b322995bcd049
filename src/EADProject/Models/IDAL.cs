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
        Movies sr(String name);
        Movies upd(String name,String n);
        bool del(String name);
        void addactor(Actors m);
        Actors ser(String name);
        Actors upda(String name, String n);
        bool delact(String name);
    }
}
