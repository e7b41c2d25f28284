/*
 * Checks that Loadout round-trips through XML files and formats its Description. WriteToXML must
 * write each item's Type and one Components element per component, and GetFromXML must read them
 * back, giving an item without Components elements an empty array. Two tests make a read or write
 * throw InvalidOperationException, then prove the file was closed by opening it unshared. Each
 * test works on its own file from Path.GetTempFileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Police_Station_Armory_Loadouts_Creator.Types;
using Xunit;

namespace Police_Station_Armory_Loadouts_Creator.Tests
{
    public class LoadoutTests
    {
        [Fact]
        public void WriteToXML_WritesEachItemsTypeAndComponents()
        {
            var loadout = new Loadout { Name = "Patrol", TextureFileName = "patrol.png" };
            loadout.Items.Add(new Item
            {
                Type = EWeaponHash.Combat_Pistol,
                Components = new[] { WeaponComponent.COMPONENT_AT_PI_FLSH, WeaponComponent.COMPONENT_COMBATPISTOL_CLIP_02 }
            });
            // An item with no components must still have its Type written.
            loadout.Items.Add(new Item { Type = EWeaponHash.Nightstick, Components = new WeaponComponent[0] });
            var path = Path.GetTempFileName();

            Loadout.WriteToXML(path, loadout);

            var xml = File.ReadAllText(path);
            // The file is deleted before the assertions, so a failing assertion does not leave it
            // behind.
            File.Delete(path);
            Assert.Contains("<Type>Combat_Pistol</Type>", xml);
            // Each component is its own Components element, so a two-component item writes two
            // elements.
            Assert.Contains("<Components>COMPONENT_AT_PI_FLSH</Components>", xml);
            Assert.Contains("<Components>COMPONENT_COMBATPISTOL_CLIP_02</Components>", xml);
            Assert.Contains("<Type>Nightstick</Type>", xml);
            Assert.Contains("<Name>Patrol</Name>", xml);
        }

        [Fact]
        public void WriteToXML_ReleasesTheFileWhenSerializingFails()
        {
            var loadout = new Loadout();
            // The test relies on serializing this cast value throwing InvalidOperationException
            // partway through writing.
            loadout.Items.Add(new Item { Type = (EWeaponHash)5u, Components = new WeaponComponent[0] });
            var path = Path.GetTempFileName();

            Assert.Throws<InvalidOperationException>(() => Loadout.WriteToXML(path, loadout));

            // A stream left open still holds its lock, so an unshared open fails.
            File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            File.Delete(path);
        }

        [Fact]
        public void GetFromXML_GivesAnItemWithNoComponentsAnEmptyArray()
        {
            var path = Path.GetTempFileName();
            // The second Items element has no Components child, which is the case the test name
            // covers.
            File.WriteAllText(path,
                "<Loadout><Items><Type>Pistol</Type>" +
                "<Components>COMPONENT_AT_PI_SUPP_02</Components><Components>COMPONENT_PISTOL_CLIP_02</Components></Items>" +
                "<Items><Type>Knife</Type></Items>" +
                "<TextureFileName>swat.png</TextureFileName><Name>SWAT</Name></Loadout>");

            var loadout = Loadout.GetFromXML(path);

            // The file is deleted before the assertions, as in the first test.
            File.Delete(path);
            Assert.Equal("SWAT", loadout.Name);
            Assert.Equal("swat.png", loadout.TextureFileName);
            Assert.Equal(EWeaponHash.Pistol, loadout.Items[0].Type);
            Assert.Equal(new[] { WeaponComponent.COMPONENT_AT_PI_SUPP_02, WeaponComponent.COMPONENT_PISTOL_CLIP_02 }, loadout.Items[0].Components);
            Assert.Equal(EWeaponHash.Knife, loadout.Items[1].Type);
            Assert.Empty(loadout.Items[1].Components);
        }

        [Fact]
        public void GetFromXML_ReleasesTheFileWhenTheXmlIsMalformed()
        {
            var path = Path.GetTempFileName();
            // The document ends without closing tags, so the read must throw.
            File.WriteAllText(path, "<Loadout><Items>");

            Assert.Throws<InvalidOperationException>(() => Loadout.GetFromXML(path));

            // A stream left open still holds its lock, so an unshared open fails.
            File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            File.Delete(path);
        }

        [Fact]
        public void Description_ListsEachItemAndItsComponents()
        {
            var loadout = new Loadout
            {
                Items = new List<Item>
                {
                    new Item { Type = EWeaponHash.SMG, Components = new[] { WeaponComponent.COMPONENT_AT_AR_FLSH } },
                    new Item { Type = EWeaponHash.Stun_Gun, Components = new WeaponComponent[0] }
                }
            };
            var nl = Environment.NewLine;

            // Each item gives "-Type", then one line per component indented two spaces, then a
            // blank line. Here SMG gives "-SMG", "  -COMPONENT_AT_AR_FLSH", "", and Stun_Gun gives
            // "-Stun_Gun", "".
            Assert.Equal($"-SMG{nl}  -COMPONENT_AT_AR_FLSH{nl}{nl}-Stun_Gun{nl}{nl}", loadout.Description);
        }
    }
}
