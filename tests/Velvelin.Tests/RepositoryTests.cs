/*
 * Tests Repository and AsyncRepository over Realm. Each test instance points
 * RealmConfiguration.DefaultConfiguration at a new temp file and deletes that file in Dispose. The
 * repositories are built without a configuration, and every repository created in a test reads and
 * writes the same file. The tests cover upsert on the primary key, lookups by key type, deletes,
 * and the async repository mapping what it reads.
 */
using AutoMapper;
using BusinessLogic.DBModels;
using BusinessLogic.Dtos;
using BusinessLogic.Repository;
using BusinessLogic.Repository.Entities;
using Realms;

namespace Velvelin.Tests;

public class RepositoryTests : IDisposable
{
    public RepositoryTests()
    {
        // A Guid in the file name gives every test instance a fresh database file.
        RealmConfiguration.DefaultConfiguration = new(Path.Combine(Path.GetTempPath(), $"velvelin-{Guid.NewGuid()}.realm"));
    }

    public void Dispose() => Realm.DeleteRealm(RealmConfiguration.DefaultConfiguration);

    [Fact]
    public void Save_upserts_on_the_primary_key()
    {
        var repository = new Repository<PrepareYourselfEntity>();

        repository.Save(new PrepareYourselfEntity { Id = "a", Headline = "Old" });
        // Saving the same Id again replaces the object, and the second object's empty checklist
        // replaces nothing with nothing.
        repository.Save(new PrepareYourselfEntity { Id = "a", Headline = "New" });

        var stored = Assert.Single(repository.GetAll());
        Assert.Equal("New", stored.Headline);
        Assert.Empty(stored.Checklist);
    }

    [Fact]
    public void GetById_finds_by_the_key_type_of_the_entity_and_gives_null_for_the_other()
    {
        var pages = new Repository<PrepareYourselfEntity>();
        var counties = new Repository<CountyEntity>();
        pages.Save(new PrepareYourselfEntity { Id = "page-1" });
        counties.Save(new CountyEntity { Id = 12, Name = "Skåne" });

        Assert.Equal("page-1", pages.GetById("page-1").Id);
        Assert.Equal("Skåne", counties.GetById(12).Name);
        Assert.Null(pages.GetById("missing"));
        // Looking up with the wrong key type, an int for a string key or a string for an int key,
        // gives null rather than an error.
        Assert.Null(pages.GetById(1));
        Assert.Null(counties.GetById("12"));
    }

    [Fact]
    public void Delete_and_RemoveAll_remove_only_what_they_name()
    {
        var pages = new Repository<PrepareYourselfEntity>();
        var counties = new Repository<CountyEntity>();
        pages.Save(new List<PrepareYourselfEntity> { new() { Id = "a" }, new() { Id = "b" } });
        counties.Save(new List<CountyEntity> { new() { Id = 1 }, new() { Id = 3 } });

        pages.Delete("a");
        counties.Delete(3);
        // Deleting a key that is not stored leaves the store as it was.
        pages.Delete("missing");

        Assert.Equal("b", Assert.Single(pages.GetAll()).Id);
        Assert.Equal(1, Assert.Single(counties.GetAll()).Id);

        // RemoveAll clears only its own entity type; the counties remain.
        pages.RemoveAll();
        Assert.Empty(pages.GetAll());
        Assert.Single(counties.GetAll());
    }

    [Fact]
    public async Task Async_repository_shares_the_store_and_maps_what_it_reads()
    {
        // The mapper maps the entity's Id to CountyDto.County.
        var mapper = new MapperConfiguration(config => config.CreateMap<CountyEntity, CountyDto>()
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => src.Id))).CreateMapper();
        var repository = new AsyncRepository<CountyEntity, CountyDto>(mapper);

        await repository.SaveAsync(new CountyEntity { Id = 12, Checked = true });
        await repository.SaveAsync(new CountyEntity { Id = 12, Checked = false });
        // An entity saved through the synchronous repository is read back by the async one.
        new Repository<CountyEntity>().Save(new CountyEntity { Id = 1, Checked = true });

        var counties = await repository.GetAllAsync();
        // Results come in insertion order, and the upsert of 12 keeps its first place.
        Assert.Equal(new[] { (12, false), (1, true) }, counties.Select(county => (county.Id, county.Checked)));

        await repository.RemoveAllAsync();
        Assert.Empty(await repository.GetAllAsync());
    }
}
