/*
 * Holds a fixed lookup table that maps each ItemType listed below to an Item carrying its display
 * name, its GroupType and a one-line hint, and exposes read-only accessors over that table. The
 * table is built once by the static field initializer, no later than the first use of the class.
 * Each public getter is a single dictionary lookup; all of them except GetItem then read one
 * member of the stored Item. No method here adds, removes or replaces entries, so every caller
 * sees the same table for the life of the program. System.Diagnostics supplies the Conditional
 * attribute, and UnityEngine supplies the Sprite type returned by GetSprite.
 */
using System.Collections.Generic;
using System.Diagnostics;

using UnityEngine;

/// <summary>
/// Being static, the class cannot be instantiated or subclassed. All of its state lives in the
/// single private table, and callers reach that state only through the static getters at the end.
/// Because the table is a static readonly field with an initializer, the runtime builds it during
/// type initialization. If that build throws, for example on a duplicated key, the class cannot be
/// used at all: that first access and every later one fail with TypeInitializationException, and
/// the runtime does not retry.
/// </summary>
public static class ItemData {
	/// <summary>
	/// The table is keyed by ItemType, and each value is built from three constructor arguments in
	/// the order display name, group, hint. The collection initializer calls Add once per entry, so
	/// listing the same ItemType twice would throw ArgumentException during type initialization.
	/// The comment headers only group the source for readers: Dictionary guarantees no ordering,
	/// and an item's group comes solely from its GroupType argument. Display names can differ from
	/// the enum member, e.g. ItemType.SMG maps to "Submachine Gun". The readonly modifier fixes
	/// only the reference, but nothing here changes the entries after they are built.
	/// </summary>
	private static readonly Dictionary<ItemType, Item> items = new Dictionary<ItemType, Item>() {
		// Core
		{ ItemType.Air, new Item("Air", GroupType.Core, "-") },
		{ ItemType.Earth, new Item("Earth", GroupType.Core, "-") },
		{ ItemType.Fire, new Item("Fire", GroupType.Core, "-") },
		{ ItemType.Water, new Item("Water", GroupType.Core, "-") },

		// Material
		{ ItemType.Lava, new Item("Lava", GroupType.Material, "When it's underground, it's called magma") },
		{ ItemType.Steam, new Item("Steam", GroupType.Material, "Water that can fly") },
		{ ItemType.Dust, new Item("Dust", GroupType.Material, "Kicked up when the wind blows over the land") },
		{ ItemType.Mud, new Item("Mud", GroupType.Material, "Sloshing, sliding, watery earth") },
		{ ItemType.Soil, new Item("Soil", GroupType.Material, "Mud is more fertile when it's been dried out a little") },
		{ ItemType.Rock, new Item("Rock", GroupType.Material, "Molten rock, solidified") },
		{ ItemType.Ore, new Item("Ore", GroupType.Material, "If I mine, then it'll be mine") },
		{ ItemType.Flintstone, new Item("Flintstone", GroupType.Material, "Rock weathered even more at the water's edge") },
		{ ItemType.Gemstone, new Item("Gemstone", GroupType.Material, "Process stones to get precious stones") },
		{ ItemType.Sand, new Item("Sand", GroupType.Material, "Further weathering by the water's edge") },
		{ ItemType.Clay, new Item("Clay", GroupType.Material, "A fertile, permeable component of soil") },
		{ ItemType.Ice, new Item("Ice", GroupType.Material, "Water with a rock-hard defence stat.") },
		{ ItemType.Salt, new Item("Salt", GroupType.Material, "Smash down the rockface to find something that accentuates taste") },
		{ ItemType.Sulphur, new Item("Sulphur", GroupType.Material, "A substance cast from the stones in the bowels of the Earth") },

		// Metal
		{ ItemType.Iron, new Item("Iron", GroupType.Metal, "When I get fired up, you'll be in ore") },
		{ ItemType.Copper, new Item("Copper", GroupType.Metal, "I'm ore-fully shy, but I'll smelt into the conversation") },
		{ ItemType.Lead, new Item("Lead", GroupType.Metal, "Cast ores into the motlen bath of fire") },
		{ ItemType.Gold, new Item("Gold", GroupType.Metal, "The philosophers thought you could turn lead into gold") },
		{ ItemType.Silver, new Item("Silver", GroupType.Metal, "Thought of like gold, but conducts electricity better") },
		{ ItemType.Electrum, new Item("Electrum", GroupType.Metal, "A white gold made by combining two precious metals") },
		{ ItemType.Uranium, new Item("Uranium", GroupType.Metal, "A metal twinned with scientific achievement") },
		{ ItemType.Mercury, new Item("Mercury", GroupType.Metal, "Deadly liquid metal") },
		{ ItemType.Mithril, new Item("Mithril", GroupType.Metal, "A wonder-metal with a menagerie of magical properties") },

		// Gem
		{ ItemType.Ruby, new Item("Ruby", GroupType.Gem, "A bright red stone with a heart of fire") },
		{ ItemType.Sapphire, new Item("Sapphire", GroupType.Gem, "A calming rock flowing with blue") },
		{ ItemType.Emerald, new Item("Emerald", GroupType.Gem, "A sparkling gem containing life force") },
		{ ItemType.Topaz, new Item("Topaz", GroupType.Gem, "A sharp yellow rock with memories of lightning") },
		{ ItemType.Onyx, new Item("Onyx", GroupType.Gem, "A gemstone imbued with the deepest darkness") },
		{ ItemType.Opal, new Item("Opal", GroupType.Gem, "A gemstone radiating the most brilliant bright light") },
		{ ItemType.Diamond, new Item("Diamond", GroupType.Gem, "A brilliant crystal as pure as the wind") },

		// Life
		{ ItemType.Life, new Item("Life", GroupType.Life, "The spark of life begins in the oceans") },
		{ ItemType.Bacteria, new Item("Bacteria", GroupType.Life, "Tiny living organisms that thrived in the sea") },
		{ ItemType.Algae, new Item("Algae", GroupType.Life, "Microbial lifeform that rests on the water's surface") },
		{ ItemType.Mushroom, new Item("Mushroom", GroupType.Life, "Little fungal beings that love a shady, damp locale") },
		{ ItemType.Lichen, new Item("Lichen", GroupType.Life, "A symbiosis between two species that thrive in moisture") },

		// Plant
		{ ItemType.Seeds, new Item("Seeds", GroupType.Plant, "Bring life to fertile soil") },
		{ ItemType.Tree, new Item("Tree", GroupType.Plant, "Plant something small in fertile ground") },
		{ ItemType.Bush, new Item("Bush", GroupType.Plant, "Sow your seed in the soft soil") },
		{ ItemType.Flower, new Item("Flower", GroupType.Plant, "Feed the foliage in a field with photosynthesis") },
		{ ItemType.Moss, new Item("Moss", GroupType.Plant, "A green, surface-covering plant that loves damp places") },
		{ ItemType.Grass, new Item("Grass", GroupType.Plant, "It's like moss but it grew tall in good-quality ground") },
		{ ItemType.Vine, new Item("Vine", GroupType.Plant, "A ropey mass of durable grass") },
		{ ItemType.Reeds, new Item("Reeds", GroupType.Plant, "In the wetlands, you'll get a different kind of grass") },
		{ ItemType.Papyrus, new Item("Papyrus", GroupType.Plant, "Papery plants that look a lot like reeds and grow in similar places") },
		{ ItemType.Wheat, new Item("Wheat", GroupType.Plant, "Seriously special cereal from seeded agricultural countryside") },

		// Animal
		{ ItemType.Bird, new Item("Bird", GroupType.Animal, "Life in flight") },
		{ ItemType.Duck, new Item("Duck", GroupType.Animal, "Loves sitting on the riverbank, head tucked in its wings") },
		{ ItemType.Phoenix, new Item("Phoenix", GroupType.Animal, "A winged beast, birthed from flame") },
		{ ItemType.Mammal, new Item("Mammal", GroupType.Animal, "Like a fish out of water. Specifically, on land") },
		{ ItemType.Monkey, new Item("Monkey", GroupType.Animal, "Swings around the forest gleefully") },
		{ ItemType.Human, new Item("Human", GroupType.Animal, "Evolved from tree-swingers to live in brick structures") },
		{ ItemType.Sheep, new Item("Sheep", GroupType.Animal, "You'll spot a lot of these while watching clouds") },
		{ ItemType.Pig, new Item("Pig", GroupType.Animal, "An animal that wallows around in muck all day") },
		{ ItemType.Cow, new Item("Cow", GroupType.Animal, "You'll find me grazing in a field. Moo!") },
		{ ItemType.Chicken, new Item("Chicken", GroupType.Animal, "Build a barn for these flightless fools") },
		{ ItemType.Horse, new Item("Horse", GroupType.Animal, "This mammal's main meal is bundles and bales of hay") },

		// Sealife
		{ ItemType.Fish, new Item("Fish", GroupType.Sealife, "Bring life to the salty seas") },
		{ ItemType.Pufferfish, new Item("Pufferfish", GroupType.Sealife, "A fish that balloons in size in a poisoned puff") },
		{ ItemType.Coral, new Item("Coral", GroupType.Sealife, "Quite a cool collection of ocean-dwelling organisms") },
		{ ItemType.Seaweed, new Item("Seaweed", GroupType.Sealife, "Wavy weeds on the seafloor") },
		{ ItemType.Squid, new Item("Squid", GroupType.Sealife, "A squelchy, squashy sucker that swims across the seas") },

		// Unhuman
		{ ItemType.Death, new Item("Death", GroupType.Unhuman, "It's waiting for every person at the end of their journey") },
		{ ItemType.Golem, new Item("Golem", GroupType.Unhuman, "Mould a man in your image and give it a heart and soul") },
		{ ItemType.Zombie, new Item("Zombie", GroupType.Unhuman, "Bring back the bodies of those who have fallen") },
		{ ItemType.Vampire, new Item("Vampire", GroupType.Unhuman, "Bloodlust, bats and biting others") },
		{ ItemType.Ghost, new Item("Ghost", GroupType.Unhuman, "Immortal souls, brought back to the land of the living") },

		// PlantProduct
		{ ItemType.Apple, new Item("Apple", GroupType.PlantProduct, "Falls from fruit trees during the Summer months") },
		{ ItemType.Chestnut, new Item("Chestnut", GroupType.PlantProduct, "Drops from oak trees before Winter sets in") },
		{ ItemType.Stick, new Item("Stick", GroupType.PlantProduct, "Strip the branches of some wood in a machine") },
		{ ItemType.Bark, new Item("Bark", GroupType.PlantProduct, "Slice away the protective layer of a tall and mighty tree") },
		{ ItemType.Berries, new Item("Berries", GroupType.PlantProduct, "When trees blossom, bushes give you berries") },
		{ ItemType.Flour, new Item("Flour", GroupType.PlantProduct, "Processed grains give you gluten-based goodness") },
		{ ItemType.Chili, new Item("Chili", GroupType.PlantProduct, "Burn your mouth with the fiery fruit of this bush") },
		{ ItemType.Tea, new Item("Tea", GroupType.PlantProduct, "Infuse the leaves of certain types of bush in boiling water") },
		{ ItemType.Coffee, new Item("Coffee", GroupType.PlantProduct, "Did you know that coffee beans are the seeds of certain berries?") },
		{ ItemType.Truffles, new Item("Truffles", GroupType.PlantProduct, "Your pet pig can poke around the ground and stumble on these fungal foodstuffs") },
		{ ItemType.Alcohol, new Item("Alcohol", GroupType.PlantProduct, "Leave fruits to ferment over a period of time") },

		// AnimalProduct
		{ ItemType.Feather, new Item("Feather", GroupType.AnimalProduct, "Plucked from the plume of a bird") },
		{ ItemType.Meat, new Item("Meat", GroupType.AnimalProduct, "Common food derived from dead animals") },
		{ ItemType.Blood, new Item("Blood", GroupType.AnimalProduct, "Attack a mamalian creature with something sharp") },
		{ ItemType.Skin, new Item("Skin", GroupType.AnimalProduct, "Kill a cow and take its cutaneous tissue") },
		{ ItemType.Leather, new Item("Leather", GroupType.AnimalProduct, "Tan some skin using tree bark oils") },
		{ ItemType.Lard, new Item("Lard", GroupType.AnimalProduct, "Find the fatty layers that keeps a pig looking porky") },
		{ ItemType.Egg, new Item("Egg", GroupType.AnimalProduct, "Laid by hens and collected from their home") },
		{ ItemType.Milk, new Item("Milk", GroupType.AnimalProduct, "Be kind to your cows and keep them fed") },
		{ ItemType.Cheese, new Item("Cheese", GroupType.AnimalProduct, "Coagulated milk that's delicious on a pizza") },
		{ ItemType.Wool, new Item("Wool", GroupType.AnimalProduct, "Surely you'll keep your sheep shorn?") },
		{ ItemType.Ink, new Item("Ink", GroupType.AnimalProduct, "Squids shoot their stuff when swimming through the seven seas") },

		// Biome
		{ ItemType.Mountain, new Item("Mountain", GroupType.Biome, "A very large outcrop of rock, rock and more rock") },
		{ ItemType.Volcano, new Item("Volcano", GroupType.Biome, "Like a mountain, but angrier, with more magma") },
		{ ItemType.Geyser, new Item("Geyser", GroupType.Biome, "Even the Earth's core lets off steam occasionally") },
		{ ItemType.Crater, new Item("Crater", GroupType.Biome, "When something from space crashes into Earth...") },
		{ ItemType.River, new Item("River", GroupType.Biome, "A rushing, gushing torrent of water") },
		{ ItemType.Stream, new Item("Stream", GroupType.Biome, "The birthplace of a river, at high altitude") },
		{ ItemType.Sea, new Item("Sea", GroupType.Biome, "The largest body of saltwater on the planet") },
		{ ItemType.Beach, new Item("Beach", GroupType.Biome, "Build sandcastles at the seafront!") },
		{ ItemType.Lake, new Item("Lake", GroupType.Biome, "A hole in the ground, filled with deep water") },
		{ ItemType.Swamp, new Item("Swamp", GroupType.Biome, "A murky mess of moist mud") },
		{ ItemType.Marsh, new Item("Marsh", GroupType.Biome, "A stodgy hodge-podge of salty silt") },
		{ ItemType.Field, new Item("Field", GroupType.Biome, "A flat and fertile canvas of green shoots on soil") },
		{ ItemType.Hill, new Item("Hill", GroupType.Biome, "A fattened field that's been fed much more soil") },
		{ ItemType.Forest, new Item("Forest", GroupType.Biome, "When the timber titans take over the fields") },
		{ ItemType.Farmland, new Item("Farmland", GroupType.Biome, "Silt and soil that's fit for fertilisation") },
		{ ItemType.Glacier, new Item("Glacier", GroupType.Biome, "A creeping mass of ice descending from the summit") },
		{ ItemType.Desert, new Item("Desert", GroupType.Biome, "An unforgiving plain of rocks and dunes") },

		// Nature
		{ ItemType.Sun, new Item("Sun", GroupType.Nature, "The burning-hot ball that hangs in the sky") },
		{ ItemType.Sky, new Item("Sky", GroupType.Nature, "The vast expanse of atmospheric molecules extends upwards") },
		{ ItemType.Cloud, new Item("Cloud", GroupType.Nature, "Air with aqua in close suspension") },
		{ ItemType.Rain, new Item("Rain", GroupType.Nature, "Make it rain!") },
		{ ItemType.Snow, new Item("Snow", GroupType.Nature, "Cool crystals of ice falling with the rains") },
		{ ItemType.Storm, new Item("Storm", GroupType.Nature, "Rumbles of thunder and sparks of lightning ravage these rains") },
		{ ItemType.Lightning, new Item("Lightning", GroupType.Nature, "When a cloud's discharge sparks across the sky") },
		{ ItemType.Tornado, new Item("Tornado", GroupType.Nature, "A stormy silo of rapid, rip-tearing air") },
		{ ItemType.FireTornado, new Item("Fire Tornado", GroupType.Nature, "A terrible tornado fed frightful fire") },
		{ ItemType.Wind, new Item("Wind", GroupType.Nature, "A moving wall of windy air in the sky") },
		{ ItemType.Rainbow, new Item("Rainbow", GroupType.Nature, "When precipitation moves across the backdrop of a sizzling sun") },
		{ ItemType.Earthquake, new Item("Earthquake", GroupType.Nature, "The ground beneath suffers a storm of sorts") },
		{ ItemType.Flood, new Item("Flood", GroupType.Nature, "When a river bursts its banks when ravaged by rainfall") },
		{ ItemType.Tsunami, new Item("Tsunami", GroupType.Nature, "The grumbling of the ground undersea sends a wave that washes over land") },
		{ ItemType.Hurricane, new Item("Hurricane", GroupType.Nature, "A sizeable storm that gets its energy from the oceans") },
		{ ItemType.Eruption, new Item("Eruption", GroupType.Nature, "The angry Earth blows its top and spews lava from below") },

		// Season
		{ ItemType.Spring, new Item("Spring", GroupType.Season, "The season for the trees to grow once more") },
		{ ItemType.Summer, new Item("Summer", GroupType.Season, "Shining sun means it's time for summer fun") },
		{ ItemType.Autumn, new Item("Autumn", GroupType.Season, "The falling temperature means it's time for fungus among us") },
		{ ItemType.Winter, new Item("Winter", GroupType.Season, "A frozen winter wonderland") },

		// Industry
		{ ItemType.Spark, new Item("Spark", GroupType.Industry, "Strike a shard of metal across a stony surface") },
		{ ItemType.Anvil, new Item("Anvil", GroupType.Industry, "A solid slab of metal to aid in forging") },
		{ ItemType.Kiln, new Item("Kiln", GroupType.Industry, "A brick-lined mini furnace") },
		{ ItemType.BlastFurnace, new Item("Blast Furnace", GroupType.Industry, "Coal coke combusts over a brick bed") },
		{ ItemType.Machine, new Item("Machine", GroupType.Industry, "All sorts of cables, gears, magnets and pistons thrown together") },
		{ ItemType.Loom, new Item("Loom", GroupType.Industry, "A wooden spinning machine that's a revolution") },
		{ ItemType.Oil, new Item("Oil", GroupType.Industry, "Aquatic bodies, pummeled under pressure") },
		{ ItemType.Coal, new Item("Coal", GroupType.Industry, "Ancient forests buried aeons ago") },
		{ ItemType.Magnet, new Item("Magnet", GroupType.Industry, "Polarised pieces of iron") },
		{ ItemType.Gear, new Item("Gear", GroupType.Industry, "Interlockable, intricately-shaped chunks of iron") },
		{ ItemType.Wire, new Item("Wire", GroupType.Industry, "A pipe of plastic wound round a wire of conductive copper") },
		{ ItemType.Petrol, new Item("Petrol", GroupType.Industry, "Refined hydrocarbons that combust efficiently") },
		{ ItemType.RocketFuel, new Item("Rocket Fuel", GroupType.Industry, "A further refinement of fuels that aim for the skies") },

		// RawMaterial
		{ ItemType.Wood, new Item("Wood", GroupType.RawMaterial, "Fell a tree for it to be free") },
		{ ItemType.Charcoal, new Item("Charcoal", GroupType.RawMaterial, "Charred remains of a tree") },
		{ ItemType.Ash, new Item("Ash", GroupType.RawMaterial, "The cremated remnant of what was once a tree") },
		{ ItemType.Lye, new Item("Lye", GroupType.RawMaterial, "Obtained by leaching ashes") },
		{ ItemType.Brick, new Item("Brick", GroupType.RawMaterial, "Get some clay all hot and fired up") },
		{ ItemType.Concrete, new Item("Concrete", GroupType.RawMaterial, "Small stones and ash are mixed to make a concrete concoction") },
		{ ItemType.Rubber, new Item("Rubber", GroupType.RawMaterial, "Harvested by cutting grooves in the bark of a tree") },
		{ ItemType.Cotton, new Item("Cotton", GroupType.RawMaterial, "Cut from a bush bearing bolls of a useful textile") },
		{ ItemType.Fibre, new Item("Fibre", GroupType.RawMaterial, "Use a special spinning machine to stretch out some cotton") },
		{ ItemType.String, new Item("String", GroupType.RawMaterial, "Twist fibres together and pull them taut") },
		{ ItemType.Elastic, new Item("Elastic", GroupType.RawMaterial, "Stretchy, stringy rubber") },
		{ ItemType.Cloth, new Item("Cloth", GroupType.RawMaterial, "A thin fabric made of various types of fibre knitted together") },
		{ ItemType.Ceramic, new Item("Ceramic", GroupType.RawMaterial, "Char some clay in a special kind of craft machine") },
		{ ItemType.Glass, new Item("Glass", GroupType.RawMaterial, "If you want your sand to be more see-through, incinerate it") },
		{ ItemType.Paper, new Item("Paper", GroupType.RawMaterial, "A more upmarket writing surface than papyrus") },
		{ ItemType.Plastic, new Item("Plastic", GroupType.RawMaterial, "A subset of oil products that are highly versatile") },
		{ ItemType.Fertiliser, new Item("Fertiliser", GroupType.RawMaterial, "A pasture of cows kept fed might produce something else...") },
		{ ItemType.Saltpetre, new Item("Saltpetre", GroupType.RawMaterial, "A salty solution plus the same stuff you fertilise fields with") },
		{ ItemType.Gunpowder, new Item("Gunpowder", GroupType.RawMaterial, "The suffocating smell of sulphur and potassium salts") },

		// Artisan
		{ ItemType.Rope, new Item("Rope", GroupType.Artisan, "Entwine strands of string together") },
		{ ItemType.Wheel, new Item("Wheel", GroupType.Artisan, "Wood wraps around with a bar of metal for an axle") },
		{ ItemType.Soap, new Item("Soap", GroupType.Artisan, "Cured animal fats. Good for the skin") },
		{ ItemType.Clothes, new Item("Clothes", GroupType.Artisan, "Wrap someone up in nice, warm clothing") },
		{ ItemType.Crown, new Item("Crown", GroupType.Artisan, "Golden, gleaming attire for a monarch encrusted with jewels") },
		{ ItemType.HayBale, new Item("Hay Bale", GroupType.Artisan, "Leave lawn trimmings out to dry") },
		{ ItemType.Quill, new Item("Quill", GroupType.Artisan, "Dip the plume of a bird in the deep black ink from a squid") },
		{ ItemType.Pencil, new Item("Pencil", GroupType.Artisan, "A fancier upgrade of the quill, made from the product of a tree") },
		{ ItemType.Letter, new Item("Letter", GroupType.Artisan, "Do you have a pen pal? Why not write to them!") },
		{ ItemType.Book, new Item("Book", GroupType.Artisan, "A leather-bound compendium of human creativity and knowledge") },
		{ ItemType.Money, new Item("Money", GroupType.Artisan, "Made of paper, gold-backed") },
		{ ItemType.LightBulb, new Item("Light Bulb", GroupType.Artisan, "Gleaming glass that radiates rays of light from a high-heat wire") },
		{ ItemType.IronBar, new Item("Iron Bar", GroupType.Artisan, "Coat a stick with a foil layer") },
		{ ItemType.IronBall, new Item("Iron Ball", GroupType.Artisan, "Take a huge chunk of metal and shape it with a machine") },
		{ ItemType.Sawblade, new Item("Sawblade", GroupType.Artisan, "On the appropriate workbench, shape some metal to make it sharp") },
		{ ItemType.Tracks, new Item("Tracks", GroupType.Artisan, "To entertain the idea of a train, you'll need solid tracks for it to travel on") },
		{ ItemType.Balloon, new Item("Balloon", GroupType.Artisan, "Blow up a big balloon!") },
		{ ItemType.Cake, new Item("Cake", GroupType.Artisan, "A delicious bake of egg, flour, sugar and other ingredients") },

		// Weapon
		{ ItemType.Sword, new Item("Sword", GroupType.Weapon, "Strike and shape some metal on a blacksmith's surface") },
		{ ItemType.Bow, new Item("Bow", GroupType.Weapon, "Cross a solid stick with some seriously strong string") },
		{ ItemType.Axe, new Item("Axe", GroupType.Weapon, "A primitive tool of sharp-edged stone, for felling trees") },
		{ ItemType.Pickaxe, new Item("Pickaxe", GroupType.Weapon, "Fit a pointy part of metal to a wand of wood") },
		{ ItemType.Chainsaw, new Item("Chainsaw", GroupType.Weapon, "A powered-up saw that'll hack through any tree") },
		{ ItemType.Arrow, new Item("Arrow", GroupType.Weapon, "A sharp stick, plus a feather to guide the way") },
		{ ItemType.Spear, new Item("Spear", GroupType.Weapon, "Similar to an arrow in appearence, but longer and hand-held") },
		{ ItemType.Knife, new Item("Knife", GroupType.Weapon, "A slimmed-down sharp object - like a spear, but a ridged edge all along") },
		{ ItemType.Shears, new Item("Shears", GroupType.Weapon, "A pair of knives, stuck together at the hinge") },
		{ ItemType.Handgun, new Item("Handgun", GroupType.Weapon, "A small iron implement that combusts bullets using gunpowder") },
		{ ItemType.Rifle, new Item("Rifle", GroupType.Weapon, "Like a longer handgun, just add more metal to the end") },
		{ ItemType.SMG, new Item("Submachine Gun", GroupType.Weapon, "A machine-powered behemoth that batters you with bullets") },
		{ ItemType.Bayonet, new Item("Bayonet", GroupType.Weapon, "Bringing a knife to a gun fight") },
		{ ItemType.TNT, new Item("TNT", GroupType.Weapon, "It's not quite a plastic explosive, but it'll blow up just fine") },
		{ ItemType.Cannon, new Item("Cannon", GroupType.Weapon, "Gunpowder behind a heavy iron ball sends it flying") },
		{ ItemType.Missile, new Item("Missile", GroupType.Weapon, "Wrap an explosive in a compact iron cover") },
		{ ItemType.Nuke, new Item("Nuclear Missile", GroupType.Weapon, "A radioactive substance renders this weapon downright deadly") },
		{ ItemType.Poison, new Item("Poison", GroupType.Weapon, "Slice open the world's deadliest fish at your peril") },
		{ ItemType.DepthCharge, new Item("Depth Charge", GroupType.Weapon, "Under the sea, dynamite from a submarine is more deadly") },
		{ ItemType.Torpedo, new Item("Torpedo", GroupType.Weapon, "Get hit by a torpedo, and you'll have a sinking feeling") },
		{ ItemType.Trebuchet, new Item("Trebuchet", GroupType.Weapon, "A large wooden siege tool that works using all sorts of ropes and gravity") },
		{ ItemType.SiegeRam, new Item("Siege Ram", GroupType.Weapon, "A wooden battering ram that gives your door a polite knock with a rock") },

		// Transport
		{ ItemType.SteamEng, new Item("Steam Engine", GroupType.Transport, "Choo-choo! This invention spits out steam from its metal base") },
		{ ItemType.CombustEng, new Item("Combustion Engine", GroupType.Transport, "Upgrade your old engine to use a formidable fluid fuel") },
		{ ItemType.Biplane, new Item("Biplane", GroupType.Transport, "Sail through the wind in a wonderful wooden miracle") },
		{ ItemType.Aeroplane, new Item("Aeroplane", GroupType.Transport, "Add ingots of iron to a flying machine to go further") },
		{ ItemType.Boat, new Item("Boat", GroupType.Transport, "Float a buoyant wooden barge on the water's surface") },
		{ ItemType.Ship, new Item("Ship", GroupType.Transport, "Size up your boat with a metal coat") },
		{ ItemType.PirateShip, new Item("Pirate Ship", GroupType.Transport, "A combative craft whose cannonballs will crash your ship") },
		{ ItemType.SteamShip, new Item("Steam Ship", GroupType.Transport, "A steam ship pretty much does what it says on the tin") },
		{ ItemType.Galleon, new Item("Galleon", GroupType.Transport, "Gold and other riches christen this craft") },
		{ ItemType.AirCarrier, new Item("Aircraft Carrier", GroupType.Transport, "A colossal ship that carries aircraft") },
		{ ItemType.Submarine, new Item("Submarine", GroupType.Transport, "If you take a ship on the surface and submerge it in the ocean...") },
		{ ItemType.Cart, new Item("Cart", GroupType.Transport, "A little wooden cart with handy wheels") },
		{ ItemType.Chariot, new Item("Chariot", GroupType.Transport, "Don't put the cart before the horse") },
		{ ItemType.Car, new Item("Car", GroupType.Transport, "An iron shell with a powered engine at the forefront") },
		{ ItemType.Bicycle, new Item("Bicycle", GroupType.Transport, "Get a metal frame and a couple of wheels, and you're off!") },
		{ ItemType.Motorcycle, new Item("Motorcycle", GroupType.Transport, "A two-wheeled steed powered by a petrol engine") },
		{ ItemType.Train, new Item("Train", GroupType.Transport, "A vehicle that transports via tracks") },
		{ ItemType.Rocket, new Item("Rocket", GroupType.Transport, "This one IS rocket science! Propel plastic with special fuel") },
		{ ItemType.Spaceship, new Item("Spaceship", GroupType.Transport, "A gigantic rocket that can make its way past the Earth's atmosphere") },

		// Building
		{ ItemType.House, new Item("House", GroupType.Building, "A formidable foundation, plus some sturdy floors above it") },
		{ ItemType.Mansion, new Item("Mansion", GroupType.Building, "If you wanna have a bigger house, stump up the cash") },
		{ ItemType.Skyscraper, new Item("Skyscraper", GroupType.Building, "A massive, glassive tower of housing and business") },
		{ ItemType.Town, new Item("Town", GroupType.Building, "Lots of houses make a street, and lots of streets make a community") },
		{ ItemType.City, new Item("City", GroupType.Building, "Take a town and add towering apartments") },
		{ ItemType.Church, new Item("Church", GroupType.Building, "A house of the deity of your choosing") },
		{ ItemType.Cathedral, new Item("Cathedral", GroupType.Building, "A house of worship with a few more riches") },
		{ ItemType.Farmhouse, new Item("Farmhouse", GroupType.Building, "A farm needs a cute, rustic-looking house to go with it!") },
		{ ItemType.Barn, new Item("Barn", GroupType.Building, "When you have animals, you'll need a warm room to house them") },

		// Space
		{ ItemType.Space, new Item("Space", GroupType.Space, "The Sun, the sky and the home of the heavens") },
		{ ItemType.Time, new Item("Time", GroupType.Space, "You get this one for free alongside Space!") },
		{ ItemType.Meteor, new Item("Meteor", GroupType.Space, "Roaring rocks that race down from the sky") },
		{ ItemType.MeteorShower, new Item("Meteor Shower", GroupType.Space, "A monsoon of mesmerising meteors") },
		{ ItemType.Asteroid, new Item("Asteroid", GroupType.Space, "A bit bigger than a meteor - rock from the reaches of space") },
		{ ItemType.Comet, new Item("Comet", GroupType.Space, "The icy approach leaves a lengthy tail") },
		{ ItemType.World, new Item("World", GroupType.Space, "The Earth wanders aimlessly through space") },
		{ ItemType.Moon, new Item("Moon", GroupType.Space, "It's the greatest piece of rock floating around the world") },
		{ ItemType.Stars, new Item("Stars", GroupType.Space, "Like the Sun, but strewn across the cosmos") },
		{ ItemType.Galaxy, new Item("Galaxy", GroupType.Space, "Billions of stars spiralling slowly") },
		{ ItemType.Supernova, new Item("Supernova", GroupType.Space, "Once a sizeable star's time ceases, it may explode") },
		{ ItemType.DarkMatter, new Item("Dark Matter", GroupType.Space, "In the darkest depths of space, in every corner of the Universe, you'll find it") },
		{ ItemType.Universe, new Item("Universe", GroupType.Space, "The spacetime continuum!") },
		{ ItemType.Void, new Item("Void", GroupType.Space, "Take away the contents of the universe, including the dark matter") },
		{ ItemType.BlackHole, new Item("Black Hole", GroupType.Space, "Tear a huge, hungry hole in the fabric of space, like a dimensional crater") },
		{ ItemType.Light, new Item("Light", GroupType.Space, "Celestial bodies rain light from on high") },
		{ ItemType.Dark, new Item("Dark", GroupType.Space, "The endless void contains the darkness of infinity") },
		{ ItemType.Satellite, new Item("Satellite", GroupType.Space, "The great globe of Earth, orbited by a tiny metal ball") },

		// Magic
		{ ItemType.Magic, new Item("Magic", GroupType.Magic, "Magic! Wonder! Like science but with more fun, chaos, rainbows!") },
		{ ItemType.PhilStone, new Item("Philosopher's Stone", GroupType.Magic, "The wonder stone that turns lethargic old lead into glorious gold") },
		{ ItemType.Rune, new Item("Rune", GroupType.Magic, "A rock etched with occult symbols") },
		{ ItemType.Staff, new Item("Staff", GroupType.Magic, "It's a powerful pole used by prodigous, pointy-hatted people") },
		{ ItemType.Wizard, new Item("Wizard", GroupType.Magic, "Equip someone with an enchanted sceptre") },

		// Knowledge
		{ ItemType.Science, new Item("Science", GroupType.Knowledge, "It's not rocket science! It's about understanding the Universe") },
		{ ItemType.Technology, new Item("Technology", GroupType.Knowledge, "A paradigm shift brought on by electricity and durable plastic components") },
		{ ItemType.Engineering, new Item("Engineering", GroupType.Knowledge, "The science of improving humanity with inventions such as the wheel or engine") },
		{ ItemType.Geography, new Item("Geography", GroupType.Knowledge, "Represented by a globe - a tiny plastic version of the world beneath your feet") },
		{ ItemType.Geology, new Item("Geology", GroupType.Knowledge, "The science of rocks - big rocks, small rocks, all kinds of rocks") },
		{ ItemType.Alchemy, new Item("Alchemy", GroupType.Knowledge, "Like science, but with more blind luck and whimsy") },
		{ ItemType.Religion, new Item("Religion", GroupType.Knowledge, "Holy books chronicle the lives of people at the beginning of a religion") },
		{ ItemType.History, new Item("History", GroupType.Knowledge, "History is littered with sword-slain sections of society and religious dispute") },
		{ ItemType.Language, new Item("Language", GroupType.Knowledge, "When two people need to communicate") },
		{ ItemType.Art, new Item("Art", GroupType.Knowledge, "Get me some ink and a canvas and I can draw you the world") }
	};

	/// <summary>
	/// The Conditional attribute makes the compiler drop every call to this method, including
	/// evaluation of the call's arguments, from any build where the UNITY_ASSERTIONS symbol is not
	/// defined. The method body itself is still compiled, so it must keep building in every
	/// configuration. A Conditional method has to return void, so it can produce no result a caller
	/// could rely on. Anything it does must happen through side effects, and those side effects are
	/// absent in builds where the symbol is undefined. Because the method is private, only code
	/// inside ItemData can call it.
	/// </summary>
	[Conditional("UNITY_ASSERTIONS")]
	private static void AssertItemsAreComplete() {
		// The loop walks every key/value pair in the table. Dictionary enumeration is not
		// guaranteed to follow the order in which the initializer listed the entries, so per-entry
		// work here should not depend on position, or on one group's entries coming before
		// another's. Each pair exposes the ItemType as Key and its Item as Value. Adding or
		// removing entries while this foreach runs would make the enumerator throw
		// InvalidOperationException on its next step, so any change to the table has to happen
		// outside the loop.
		foreach(KeyValuePair<ItemType, Item> item in items) {
		}
	}

	/// <summary>
	/// Returns the whole Item stored for the given type, using the dictionary indexer. An ItemType
	/// with no entry in the table makes the indexer throw KeyNotFoundException rather than return
	/// null or a default value. The same holds for every getter below, since each one goes through
	/// the same indexer. When a caller needs several of an item's fields, fetching the Item once
	/// here costs a single hash lookup, where calling GetName, GetGroup and GetHint separately
	/// costs three. Repeated calls with the same ItemType read the same table entry.
	/// </summary>
	public static Item GetItem(ItemType type) => items[type];
	/// <summary>
	/// Returns the display name, the first constructor argument, which is not always the enum
	/// member's name. For example, GetName(ItemType.FireTornado) finds the entry built as new
	/// Item("Fire Tornado", ...) and returns "Fire Tornado", with a space. Likewise, ItemType.Nuke
	/// gives "Nuclear Missile" and ItemType.PhilStone gives "Philosopher's Stone". Code that needs
	/// a stable identifier, for saving or comparing items, should keep the ItemType itself rather
	/// than this string. That is because the string differs in spelling and spacing from the enum
	/// name.
	/// </summary>
	public static string GetName(ItemType type) => items[type].name;
	/// <summary>
	/// Returns the group, the second constructor argument of the entry. For example,
	/// GetGroup(ItemType.Time) returns GroupType.Space, and GetGroup(ItemType.Oil) returns
	/// GroupType.Industry. Because dictionary keys are unique, each ItemType has exactly one group.
	/// Filtering all entries by group therefore splits them into non-overlapping sets, with no item
	/// appearing under two groups. An item's group depends only on this argument, not on which
	/// comment header its entry sits beneath in the initializer.
	/// </summary>
	public static GroupType GetGroup(ItemType type) => items[type].group;
	/// <summary>
	/// Returns the hint, the third constructor argument. For the four Core items (Air, Earth, Fire
	/// and Water), the hint is the single character "-" rather than an empty string. A null or
	/// emptiness check will therefore report those items as having a hint, and telling them apart
	/// means comparing against "-". Every other hint in the table is free text of varying length.
	/// For example, ItemType.Rain gives "Make it rain!", while ItemType.Truffles gives a much
	/// longer sentence. Callers that lay the hint out in a fixed space should allow for that
	/// spread.
	/// </summary>
	public static string GetHint(ItemType type) => items[type].hint;
	/// <summary>
	/// The table never passes a sprite to the Item constructor. So the value returned is whatever
	/// the stored Item holds in its sprite member, and that value is decided by Item rather than by
	/// anything in this class. This getter does no loading or caching of its own; it is one lookup
	/// plus one member read, the same as the other getters. Like them, it throws
	/// KeyNotFoundException for an ItemType that has no entry in the table, before the sprite
	/// member is ever read.
	/// </summary>
	public static Sprite GetSprite(ItemType type) => items[type].sprite;
}
